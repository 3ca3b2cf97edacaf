/*
 * Defines an M819xAModule variant with a configurable memory setting. The MemoryConfiguration
 * property forwards to an M8054AScpiModule built for this module's identifier. CreateChannels maps
 * the reported identifiers to output and system channel objects.
 */
using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8054AModule : M819xAModule, IM8000ConfigurableMemoryModule
    {
        public static string OfflineOptions = "M8054A,004";
        public static string OfflineIdentifiers = "ModuleID.System,ModuleID.DataOut1,ModuleID.DataOut2,ModuleID.DataOut3,ModuleID.DataOut4,";
        
        M8054AScpiModule m_ScpiModule;

        public override IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration
        {
            get { return m_ScpiModule.MemoryConfiguration; }
        }

        public M8054AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base("M8054A", system, identifier, availableOptions, channelIdentifiers)
        {
            // Assigned after the base constructor returns, so MemoryConfiguration yields null if
            // read before this line runs.
            m_ScpiModule = new M8054AScpiModule(System, Identifier);
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            List<VFAgM8000Channel> channels = new List<VFAgM8000Channel>();
            foreach (string channelId in channelIdentifiers)
            {
                string identifier = Identifier + "." + channelId;

                // DataOut identifiers become output channels and System becomes the system
                // channel. ClkGen, TrigIn, EventIn and EventConfig prefixes are passed over
                // without a channel, and any other identifier throws.
                if (channelId.StartsWith("DataOut"))
                    channels.Add(new M8054AOutChannel(this, identifier));
                else if (!(channelId.StartsWith("ClkGen") || channelId.StartsWith("TrigIn") || channelId.StartsWith("EventIn") || channelId.StartsWith("EventConfig")))
                {
                    if (channelId.Equals("System"))
                        channels.Add(new M819xASystemChannel(this, identifier));
                    else
                        throw new Exception(string.Format("Unknown channel type '{0}'", identifier));
                }
            }

            return channels;
        }
    }
}
