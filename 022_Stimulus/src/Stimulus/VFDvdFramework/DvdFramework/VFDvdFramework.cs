using System;
using Keysight.DigitalTestApps.Framework.Remote;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Driver of a Keysight digital test application: Connect starts the application by its start name on the machine
    /// at the address and attaches to it through the remote API, refusing an application that answers with another
    /// name than the expected one. Without a connection nothing is sent and config values read empty.
    /// Holds the InfiniiSim settings of the scope's four channels.
    /// </summary>
    public abstract class VFDvdFramework : VFBaseInstrument
    {
        private RemoteAte m_RemoteAte;
        private readonly InfiniiSimChannelSettings[] m_InfiniiSimChannels = new InfiniiSimChannelSettings[4];

        protected VFDvdFramework(string name) : base(name)
        {
            for (int channel = 0; channel < m_InfiniiSimChannels.Length; channel++)
            {
                m_InfiniiSimChannels[channel] = new InfiniiSimChannelSettings(this, channel);
            }
            // 4-port mode joins two channels of one network: channel 1 (output port 2) with 3 (output port 4), 2 with 4
            for (int channel = 0; channel < m_InfiniiSimChannels.Length; channel++)
            {
                m_InfiniiSimChannels[channel].SetLinkedChannel(m_InfiniiSimChannels[channel ^ 2]);
            }
        }

        /// <summary>The name the application is started by.</summary>
        protected abstract string ApplicationNameForStartCommand { get; }

        /// <summary>The name the started application reports through the remote API.</summary>
        protected abstract string ApplicationNameExpectedRemoteResponse { get; }

        public bool IsRemoteTesterAvailable
        {
            get { return m_RemoteAte != null; }
        }

        public override void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            Address = address;
            if (DoNotConnect)
            {
                return;
            }

            RemoteAteUtilities.LaunchApplication(address, ApplicationNameForStartCommand, timeOut);
            RemoteAte remoteAte = RemoteAteUtilities.GetRemoteAte(address, timeOut);
            string applicationName = remoteAte.ApplicationName;
            if (applicationName != ApplicationNameExpectedRemoteResponse)
            {
                remoteAte.Dispose();
                throw new VFInstrumentException("The application at " + address + " is '" + applicationName + "', not '"
                    + ApplicationNameExpectedRemoteResponse + "'");
            }
            m_RemoteAte = remoteAte;
            Connected = true;
        }

        public override void Disconnect()
        {
            if (m_RemoteAte != null)
            {
                m_RemoteAte.Dispose();
                m_RemoteAte = null;
            }
            Connected = false;
        }

        /// <summary>The InfiniiSim settings of a scope channel (0-based).</summary>
        public InfiniiSimChannelSettings GetInfiniiSimChannelSettings(int channel)
        {
            return m_InfiniiSimChannels[channel];
        }

        public void SetConfig(string id, string value)
        {
            if (m_RemoteAte != null)
            {
                m_RemoteAte.SetConfig(id, value);
            }
        }

        public string GetConfig(string id)
        {
            return m_RemoteAte == null ? string.Empty : m_RemoteAte.GetConfig(id);
        }

        /// <param name="channel">the scope channel, 1-based</param>
        public void SetInfiniiSimSettings(int channel, InfiniiSimOptions options)
        {
            if (m_RemoteAte != null)
            {
                m_RemoteAte.SetInfiniiSimSettings(channel, options);
            }
        }
    }
}
