/*
 * Defines a module type derived from M8020AModule that builds data, control and simulation
 * channels, reusing the M8041A channel classes. It hides all of its channels whenever the system
 * reports a mux module enabled. The second data-out and data-in channels are added only when the
 * matching second-channel option is reported installed by IsOptionInstalled.
 */
using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8051AModule : M8020AModule
    {
        public static string OfflineOptions = "M8051A,G08,G16,C08,C16,0G2,0A2,0G3,0G4,0G5,0G7,0A3,U16,UED,UG2,UA2,UG3,UG4,UG5,UG7,UA3,0G6,0S1,0S2,0S3,0S4,U14";
        public static string OfflineIdentifiers = "ModuleID.DataIn1,ModuleID.DataOut1,ModuleID.Simulation1,ModuleID.DataIn2,ModuleID.DataOut2,ModuleID.Simulation2,"
                                + "ModuleID.CtrlOutA,ModuleID.CtrlInA,ModuleID.CtrlInB";

        public M8051AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base("M8051A", system, identifier, availableOptions, channelIdentifiers)
        {
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            // Identifiers are tested in this order: DataOut, DataIn, CtrlOut, CtrlIn, Simulation
            // prefixes. System-level identifiers such as System, ClkGen or SysOut1 throw a
            // not-supported error naming the module, and anything else throws as unknown. One bad
            // identifier therefore aborts the whole list.
            List<VFAgM8000Channel> channels = new List<VFAgM8000Channel>();
            foreach (string channelId in channelIdentifiers)
            {
                string identifier = Identifier + "." + channelId;
                if (channelId.StartsWith("DataOut"))
                {
                    // DataOut1 is always added, while DataOut2 needs SecondGeneratorChannel.
                    // DataIn2 likewise needs SecondAnalyzerChannel below.
                    if(!channelId.EndsWith("DataOut2") || IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                        channels.Add(new M8041ADataOutChannel(this, identifier));
                }
                else if (channelId.StartsWith("DataIn"))
                {
                    if(!channelId.EndsWith("DataIn2") || IsOptionInstalled(M8000OptionE.SecondAnalyzerChannel))
                        channels.Add(new M8041ADataInChannel(this, identifier));
                }
                else if (channelId.StartsWith("CtrlOut"))
                    channels.Add(new M8041AOutChannel(this, identifier));
                else if (channelId.StartsWith("CtrlIn"))
                    channels.Add(new VFAgM8000InChannel(this, identifier));
                else if (channelId.StartsWith("Simulation"))
                    channels.Add(new VFAgM8000SimulationChannel(this, identifier));
                else if (channelId.Equals("System") || channelId.Equals("ClkGen") || channelId.Equals("RefClkOut") ||
                         channelId.Equals("ClkOut") || channelId.Equals("ClnClkOut") || channelId.Equals("TrigOut") ||
                         channelId.StartsWith("SysOut") || channelId.StartsWith("SysIn") || channelId.Equals("ElectIdleIn"))
                    throw new Exception(string.Format("Channel type '{0}' is not supported by module type '{1}'", identifier, Name));
                else
                    throw new Exception(string.Format("Unknown channel type '{0}'", identifier));
            }

            return channels;
        }

        internal override IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {
            List<VFAgM8000Channel> active = new List<VFAgM8000Channel>();

            // IsMuxModuleEnabled is queried once, with no module argument. When it returns true
            // the result is empty, even for this module's own channels. Otherwise every channel
            // whose identifier starts with this module's identifier is returned.
            bool isAnyModuleInMux = System.IsMuxModuleEnabled();

            foreach (VFAgM8000Channel channel in allChannels)
            {
                if (channel.Identifier.StartsWith(Identifier))
                {
                    if (!isAnyModuleInMux)
                    {
                        active.Add(channel);
                    }
                }
            }

            return active;
        }
    }
}
