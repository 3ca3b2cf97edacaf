using System;
using System.Linq;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Keysight M8190A arbitrary waveform generator, instrument level: identity, the channels (VFAgM8190AChannel, in
    /// VFAgM8190A.cs) created from the options on connect, and the AWG limits the channels work with.
    /// Written from its channel and its creator, after its sibling VFAgM8195A.
    /// </summary>
    public class VFAgM8190A : VFVisaInstrument
    {
        private VFAgM8190AChannel[] m_Channels;
        internal AwgParameter m_Awg;

        public VFAgM8190A()
        {
            Name = "Keysight M8190A AWG";
            m_company.Value = "Keysight Technologies";
            m_model.Value = "M8190A";
            m_DoNotConnect.Value = true;
            m_Awg = GetAwgParameters();
            m_Channels = Enumerable.Range(1, GetNumberOfChannels()).Select(channel => new VFAgM8190AChannel(this, channel)).ToArray();
        }

        /// <summary>
        /// The limits after *RST (12-bit speed mode; VFAgM8190AChannel.SetDacResolution changes the sampling rate).
        /// Samples are 16-bit words with the DAC value in the upper bits and the two marker bits below.
        /// </summary>
        public static AwgParameter GetAwgParameters()
        {
            AwgParameter awgParameter = new AwgParameter();
            awgParameter.MaxDacValue = 32767;
            awgParameter.MinDacValue = -32768;
            awgParameter.MinSamplingRate = 125e6;
            awgParameter.MaxSamplingRate = 12e9;
            awgParameter.SamplingRate = awgParameter.MaxSamplingRate;
            awgParameter.MaxMemorySize = (long)2e9;
            awgParameter.MinMemorySize = 320;
            awgParameter.MinGranularity = 64;
            awgParameter.SubsegmentGranularity = awgParameter.MinGranularity;
            awgParameter.MinimumSegmentSize = 320;
            awgParameter.SampleRateDivider = 1;
            awgParameter.FixedSampleRate = false;
            return awgParameter;
        }

        public VFAgM8190AChannel[] Channels { get { return m_Channels; } }

        protected override void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            base.ConnectSpecific(address, timeOut, queryIdentity, performReset);

            if (Company.Contains("Agilent"))
                Name = "Agilent M8190A AWG";
            else if (Company.Contains("Keysight"))
                Name = "Keysight M8190A AWG";

            m_Channels = Enumerable.Range(1, GetNumberOfChannels()).Select(channel => new VFAgM8190AChannel(this, channel)).ToArray();
            DoNotConnect = false;
        }

        /// <summary>
        /// The channel with the 0-based index, or null.
        /// </summary>
        public IVFArbChannel GetChannel(int no)
        {
            if (no >= 0 && no < m_Channels.Length)
                return m_Channels[no];
            return null;
        }

        /// <summary>
        /// 1 with option 001, else 2 (also offline).
        /// </summary>
        public int GetNumberOfChannels()
        {
            if (!Connected)
                return 2;
            return QueryString("*OPT?").Contains("001") ? 1 : 2;
        }
    }
}
