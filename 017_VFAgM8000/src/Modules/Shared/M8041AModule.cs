/*
 * Models the M8041A module: it turns channel identifiers into channel objects, answers option
 * queries from option codes, and narrows the channel list when the owning system reports
 * multiplexing for this module. Channel creation runs from the base constructor and consults
 * IsOptionInstalled for the second generator and analyzer channels, so one unexpected identifier
 * aborts building the whole module. GetActiveChannels asks the system once per call, then drops
 * clock and data channels while multiplexing is on. The static strings list option codes and
 * channel names as comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8041AModule : M8000Module
    {
        public M8041AModule(VFAgM8000 system,
                            string identifier,
                            IEnumerable<string> availableOptions,
                            IEnumerable<string> channelIdentifiers)
            : base("M8041A", system, identifier, availableOptions, channelIdentifiers)
        {
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            // Walks the identifiers in order and maps each one to a channel built on the full name
            // Identifier + "." + identifier, such as "M1.ClkGen" for "ClkGen" on module "M1".
            var channels = new List<VFAgM8000Channel>();
            foreach (var identifier in channelIdentifiers)
            {
                var fullIdentifier = Identifier + "." + identifier;

                if (identifier.StartsWith("DataOut"))
                {
                    // DataOut2 is left out without the second generator option, and DataIn2
                    // without the second analyzer option; other DataOut and DataIn names are kept.
                    if (identifier.EndsWith("DataOut2") && !IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                    {
                        continue;
                    }
                    channels.Add(new M8041ADataOutChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("DataIn"))
                {
                    if (identifier.EndsWith("DataIn2") && !IsOptionInstalled(M8000OptionE.SecondAnalyzerChannel))
                    {
                        continue;
                    }
                    channels.Add(new M8041ADataInChannel(this, fullIdentifier));
                }
                else if (identifier.Equals("System"))
                {
                    channels.Add(new M8000SystemChannel(this, fullIdentifier));
                }
                else if (identifier.Equals("ClkGen"))
                {
                    channels.Add(new M8041AClkGenChannel(this, fullIdentifier));
                }
                else if (identifier.Equals("RefClkOut"))
                {
                    // Part of some M8000 modules. Does not seem to be supported.
                }
                else if (identifier.Equals("ClkOut"))
                {
                    // Exact match, so a numbered name such as ClkOut1 falls through to the final
                    // branch and throws.
                    channels.Add(new M8000ClkOutChannel(this, fullIdentifier));
                }
                else if (identifier.Equals("TrigOut"))
                {
                    channels.Add(new M8000TrigOutChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("CtrlOut") || identifier.StartsWith("SysOut"))
                {
                    channels.Add(new M8041AOutChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("CtrlIn") || identifier.StartsWith("SysIn"))
                {
                    channels.Add(new VFAgM8000InChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("Simulation"))
                {
                    // Prefix match covers Simulation1 and Simulation2.
                    channels.Add(new VFAgM8000SimulationChannel(this, fullIdentifier));
                }
                else if (identifier.Equals("ClnClkOut") || identifier.Equals("ElectIdleIn"))
                {
                    // Known channel names that this module cannot drive throw with a "not
                    // supported" message instead of being skipped.
                    throw new Exception("Channel type '" + fullIdentifier + "' is not supported by module type 'M8041A'");
                }
                else
                {
                    // Any other name throws, and since this runs inside the base constructor, the
                    // module is never created.
                    throw new Exception("Unknown channel type '" + fullIdentifier + "'");
                }
            }
            return channels;
        }

        public override bool IsOptionInstalled(M8000OptionE option)
        {
            // Either DEM or CAL makes every query answer true.
            if (AvailableOptions.Contains("DEM") || AvailableOptions.Contains("CAL"))
            {
                return true;
            }

            switch (option)
            {
                // 8G generation is enabled by the 8G codes and also by the 16G ones, so G16 alone
                // answers true here.
                case M8000OptionE.Generator8G:
                    return AvailableOptions.Contains("G08") || AvailableOptions.Contains("C08") ||
                           AvailableOptions.Contains("G16") || AvailableOptions.Contains("C16");
                case M8000OptionE.Generator16G:
                    return AvailableOptions.Contains("G16") || AvailableOptions.Contains("C16") ||
                           AvailableOptions.Contains("U16");
                case M8000OptionE.Analyzer8G:
                    return AvailableOptions.Contains("C08") || AvailableOptions.Contains("C16") ||
                           AvailableOptions.Contains("UED");
                case M8000OptionE.Analyzer16G:
                    // Needs C16, or UED together with G16 or U16: options {UED, G16} answer true,
                    // and {UED} alone answers false.
                    return AvailableOptions.Contains("C16") || (AvailableOptions.Contains("UED") &&
                                                                (AvailableOptions.Contains("G16") ||
                                                                 AvailableOptions.Contains("U16")));
                case M8000OptionE.SecondGeneratorChannel:
                    return AvailableOptions.Contains("0G2") || AvailableOptions.Contains("UG2");
                case M8000OptionE.SecondAnalyzerChannel:
                    return AvailableOptions.Contains("0A2") || AvailableOptions.Contains("UA2");
                case M8000OptionE.JitterSources:
                    return AvailableOptions.Contains("0G3") || AvailableOptions.Contains("UG3");
                case M8000OptionE.MultiTapDeEmphasis:
                    return AvailableOptions.Contains("0G4") || AvailableOptions.Contains("UG4");
                case M8000OptionE.AdjustableIsi:
                    return AvailableOptions.Contains("0G5") || AvailableOptions.Contains("UG5");
                case M8000OptionE.ClockMultiplier:
                    return AvailableOptions.Contains("0G6") || AvailableOptions.Contains("UG6");
                case M8000OptionE.InterferenceSources:
                    return AvailableOptions.Contains("0G7") || AvailableOptions.Contains("UG7");
                case M8000OptionE.InteractiveLinkTrainingPCIe:
                    // 0S4, US4 and U14 count for both PCIe link-training cases, while USB link
                    // training accepts only 0S3 and US3.
                    return AvailableOptions.Contains("0S1") || AvailableOptions.Contains("US1") || AvailableOptions.Contains("0S4") || AvailableOptions.Contains("US4") ||
                           AvailableOptions.Contains("U14");
                case M8000OptionE.SerFer:
                    return AvailableOptions.Contains("0S2") || AvailableOptions.Contains("US2");
                case M8000OptionE.InteractiveLinkTrainingUSB:
                    return AvailableOptions.Contains("0S3") || AvailableOptions.Contains("US3");
                case M8000OptionE.AnalyzerEqualization:
                    return AvailableOptions.Contains("0A3") || AvailableOptions.Contains("UA3");
                case M8000OptionE.InteractiveLinkTrainingPCIe4:
                    return AvailableOptions.Contains("0S4") || AvailableOptions.Contains("US4") ||
                           AvailableOptions.Contains("U14");
                // Features without a case, Generator32G among them, answer false unless DEM or CAL
                // is present.
                default:
                    return false;
            }
        }

        internal override IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {
            var activeChannels = new List<VFAgM8000Channel>();
            // Queried once per call, before the loop, so every channel in one result is judged
            // against the same multiplexing state.
            bool multiplexingEnabled = System.IsDataModuleForEnabledMux(Identifier);
            foreach (VFAgM8000Channel channel in allChannels)
            {
                // Channels of other modules are skipped by a prefix match on this module's
                // identifier.
                if (!channel.Identifier.StartsWith(Identifier))
                {
                    continue;
                }
                // With multiplexing on, clock-generator, data-output, data-input and clock-output
                // channels are left out, while system, trigger, control, simulation and other
                // channels stay.
                if (multiplexingEnabled && (channel is IM8000ClkGenChannel || channel is IM8000DataOutChannel ||
                                            channel is M8000DataInChannel || channel is M8000ClkOutChannel))
                {
                    continue;
                }
                activeChannels.Add(channel);
            }
            // A new list is returned on each call, so callers can change it without touching
            // Channels.
            return activeChannels;
        }

        /// <summary>
        /// Comma-separated, with the module name first and then the option codes.
        /// </summary>
        public static string OfflineOptions = "M8041A," +
                                              "G08,G16,C08,C16,0G2,0A2,0G3,0G4,0G5,0G6,0G7,0S1," +
                                              "0S2,0S3,0S4,0A3,U16,UED,UG2,UA2,UG3,UG4,UG5,UG6,UG7,US1,US2,US3,US4,UA3,U14";

        /// <summary>
        /// Comma-separated channel names with a ModuleID. prefix, including RefClkOut, which
        /// CreateChannels accepts without creating a channel.
        /// </summary>
        public static string OfflineIdentifiers = "ModuleID.System,"
                                                  + "ModuleID.ClkGen,"
                                                  + "ModuleID.DataIn1,"
                                                  + "ModuleID.DataOut1,"
                                                  + "ModuleID.Simulation1,"
                                                  + "ModuleID.DataIn2,"
                                                  + "ModuleID.DataOut2,"
                                                  + "ModuleID.Simulation2,"
                                                  + "ModuleID.ClkOut,"
                                                  + "ModuleID.TrigOut,"
                                                  + "ModuleID.SysOutA,"
                                                  + "ModuleID.SysOutB,"
                                                  + "ModuleID.CtrlOutA,"
                                                  + "ModuleID.SysInA,"
                                                  + "ModuleID.SysInB,"
                                                  + "ModuleID.CtrlInA,"
                                                  + "ModuleID.CtrlInB,"
                                                  + "ModuleID.RefClkOut";
    }
}
