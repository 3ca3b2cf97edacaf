/*
 * Defines a module type with data-input and data-output channels. Each channel is a thin wrapper
 * that forwards its parameter properties to its own M8047AScpiChannel, built in the constructor
 * from the system and the channel's full identifier. CreateChannels is an iterator, so channel
 * objects are created, and unknown identifiers rejected, only as the result is enumerated.
 */
using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
	public class M8047ADataInChannel : VFAgM8000Channel
	{
		private M8047AScpiChannel m_ScpiChannel;

		public M8047ADataInChannel(M8000Module module, string identifier)
			: base(module, identifier)
		{
			// Each channel object creates its own SCPI channel keyed by its full identifier, such
			// as M1.DataIn, and keeps it for its lifetime.
			m_ScpiChannel = new M8047AScpiChannel(this.System, identifier);
        }

        public IInstrumentParameterWithRange<int> EqualizationBoost1
        {
            get
            {
                return m_ScpiChannel.EqualizationBoost1;
            }
        }
        public IInstrumentParameterWithRange<int> EqualizationBoost2
        {
            get
            {
                return m_ScpiChannel.EqualizationBoost2;
            }
        }
        public IInstrumentParameterWithRange<int> EqualizationBoostBandwidth
        {
            get
            {
                return m_ScpiChannel.EqualizationBoostBandwidth;
            }
        }
        public IInstrumentParameter<RedriverInputEqualizationDcGainE> EqualizationDcGain
        {
            get
            {
                return m_ScpiChannel.EqualizationDcGain;
            }
        }
    }

    public class M8047ADataOutChannel : VFAgM8000Channel
    {
        private M8047AScpiChannel m_ScpiChannel;

        public M8047ADataOutChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            m_ScpiChannel = new M8047AScpiChannel(this.System, identifier);
        }

        public IInstrumentParameter<bool> OutputState
        {
            get
            {
                return m_ScpiChannel.OutputState;
            }
        }
        public IInstrumentParameterWithRange<int> DriverGain
        {
            get
            {
                // Exposes the SCPI channel's OutputDriverGain parameter under the name DriverGain.
                return m_ScpiChannel.OutputDriverGain;
            }
        }
    }

    public class M8047AModule : M8000Module
    {
        public static string OfflineOptions = "M8047A";
        public static string OfflineIdentifiers = "ModuleID.DataIn,ModuleID.DataOut";

        public M8047AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base("M8047A", system, identifier, availableOptions, channelIdentifiers)
        {

        }

        public override bool IsOptionInstalled(M8000OptionE option)
        {
            // Reports every option as not installed, including second-channel options, whatever
            // the option list holds.
            return false;
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            // Because this uses yield return, nothing runs at call time. Each enumeration walks
            // the identifiers again and builds new channel objects. It throws on the first
            // identifier that starts with neither DataIn nor DataOut, after the earlier channels
            // have already been yielded.
            foreach (string channelId in channelIdentifiers)
            {
                string identifier = Identifier + "." + channelId;
                if (channelId.StartsWith("DataIn"))
                {
                    yield return new M8047ADataInChannel(this, identifier);
                }
                else if (channelId.StartsWith("DataOut"))
                {
                    yield return new M8047ADataOutChannel(this, identifier);
                }
                else
                    throw new Exception(string.Format("Unknown channel type '{0}'", identifier));
            }
        }
    }
}
