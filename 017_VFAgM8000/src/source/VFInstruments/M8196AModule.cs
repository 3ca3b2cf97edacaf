/*
 * Describes an M8196A module. It supplies option and identifier strings for offline use, reads
 * memory configuration through its own SCPI module, and turns channel identifiers into channel
 * objects.
 */
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8196AModule : M819xAModule, IM8000ConfigurableMemoryModule
    {
        /// <summary>
        /// The "004" token in this list is the one M819xAModule looks for in AvailableOptions to
        /// treat the AWG as four-channel.
        /// </summary>
        public static string OfflineOptions = "M8196A,004,0G6,0S1,0S2,0S3,0S4,U14";
        public static string OfflineIdentifiers =
            "ModuleID.System" +
            ",ModuleID.DataOut1" +
            ",ModuleID.DataOut2" +
            ",ModuleID.DataOut3" +
            ",ModuleID.DataOut4" +
            ",ModuleID.ClkGen";

        private M8196AScpiModule m_ScpiModule;

        public override IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration => m_ScpiModule.MemoryConfiguration;

        public M8196AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base("M8196A", system, identifier, availableOptions, channelIdentifiers)
        {
            // Assigned in the constructor body after the base constructor returns, so reading
            // MemoryConfiguration during base construction throws NullReferenceException.
            m_ScpiModule = new M8196AScpiModule(System, Identifier);
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            List<VFAgM8000Channel> ret = new List<VFAgM8000Channel>();
            foreach (var chan in channelIdentifiers)
            {
                // For module "M1" and entry "DataOut1", the channel identifier is "M1.DataOut1".
                string chanId = Identifier + "." + chan;
                if (chan.StartsWith("DataOut"))
                {
                    ret.Add(new M8196AOutChannel(this, chanId));
                }
                else if (chan.StartsWith("ClkGen") ||
                    chan.StartsWith("TrigIn") ||
                    chan.StartsWith("EventIn") ||
                    chan.StartsWith("EventConfig"))
                {
                    // These channels are not supported
                }
                else if (chan.Equals("System"))
                {
                    ret.Add(new M819xASystemChannel(this, chanId));
                }
                else
                {
                    // A name not matched above aborts the whole call, so no channels are returned
                    // for the list.
                    throw new System.Exception("Unknown channel type '" + chanId + "'");
                }
            }
            return ret;
        }
    }
}
