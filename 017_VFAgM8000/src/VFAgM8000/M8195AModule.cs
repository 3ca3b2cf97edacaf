/*
 * Defines an M819xAModule variant with a configurable memory setting. Its MemoryConfiguration
 * property forwards to an M8195AScpiModule built for this module's identifier. CreateChannels
 * turns the reported identifiers into M8195AOutChannel and system channel objects.
 */
using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8195AModule : M819xAModule, IM8000ConfigurableMemoryModule
    {
        public static string OfflineOptions = "M8195A,R12,R14,004,16G,SEQ,FSW,1A7,Z54";
        public static string OfflineIdentifiers = "ModuleID.System,ModuleID.DataOut1,ModuleID.DataOut2,ModuleID.DataOut3,ModuleID.DataOut4,ModuleID.ClkGen";

        M8195AScpiModule m_ScpiModule;

        public override IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration
        {
            get { return m_ScpiModule.MemoryConfiguration; }
        }

        public M8195AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base("M8195A", system, identifier, availableOptions, channelIdentifiers)
        {
            // Assigned after the base constructor returns, so MemoryConfiguration returns null if
            // read before this line runs.
            m_ScpiModule = new M8195AScpiModule(System, Identifier);
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            List<VFAgM8000Channel>channels = new List<VFAgM8000Channel>();
            foreach (string channelId in channelIdentifiers)
            {
                string identifier = Identifier + "." + channelId;

                // DataOut prefixes give output channels, such as M1.DataOut3 for DataOut3. ClkGen,
                // TrigIn, EventIn and EventConfig prefixes get no channel. Besides these, only
                // System is accepted, and anything else throws as unknown.
                if (channelId.StartsWith("DataOut"))
                    channels.Add(new M8195AOutChannel(this, identifier));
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
