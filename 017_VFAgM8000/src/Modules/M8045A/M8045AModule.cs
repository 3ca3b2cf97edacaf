/*
 * Models one M8045A module: it turns channel identifier strings into channel objects, answers
 * option queries from the module's option codes, and picks which channels belong to it. The base
 * constructor calls CreateChannels, which calls IsOptionInstalled to leave out the second data
 * output when its option is absent. Both therefore read only Identifier and AvailableOptions,
 * which the base assigns before that call. Two static strings hold option codes and channel names
 * as comma-separated text.
 */
using System.Collections.Generic;
using System.Linq;
namespace TelbeRen.DormeDor.Instruments
{
    public class M8045AModule : M8000Module,IM8000Pam4Module, ITransaction
    {
        public M8045AModule(VFAgM8000 system,
                            string identifier,
                            IEnumerable<string> availableOptions,
                            IEnumerable<string> channelIdentifiers) :
            base("M8045A", system, identifier, availableOptions, channelIdentifiers)
        {
        }

        /// <summary>
        /// Builds one channel per recognized identifier, each named with the module identifier, a
        /// dot and the short name, so "DataOut1" on module "M1" becomes "M1.DataOut1". Identifiers
        /// that match no branch are skipped without error, so the result can hold fewer entries
        /// than the input.
        /// </summary>
        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            var channels = new List<VFAgM8000Channel>();
            foreach (var identifier in channelIdentifiers)
            {
                var fullIdentifier = Identifier + "." + identifier;
                if (identifier.StartsWith("DataOut"))
                {
                    // DataOut2 is left out when the second generator channel option is absent; any
                    // other DataOut name is kept without a check.
                    if (identifier.EndsWith("DataOut2") && !IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                    {
                        continue;
                    }
                    channels.Add(new M8045ADataOutChannel(this,fullIdentifier));
                }
                else if (identifier.Equals("ClkGen"))
                {
                    channels.Add(new M8045AClkGenChannel(this, fullIdentifier));
                }
                else if (identifier.Equals("TrigOut"))
                {
                    channels.Add(new M8000TrigOutChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("CtrlOut") || identifier.StartsWith("SysOut"))
                {
                    // Control and system outputs reuse the M8041A output channel type.
                    channels.Add(new M8041AOutChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("CtrlIn") || identifier.StartsWith("SysIn"))
                {
                    channels.Add(new VFAgM8000InChannel(this,fullIdentifier));
                }
                else if (identifier.Equals("System"))
                {
                    channels.Add(new M8000SystemChannel(this, fullIdentifier));
                }
                else if (identifier.StartsWith("ClkOut"))
                {
                    // Prefix match, so ClkOut, ClkOut1 and ClkOut2 all become clock-output
                    // channels.
                    channels.Add(new M8000ClkOutChannel(this, fullIdentifier));
                }
            }
            return channels;
        }

        public override bool IsOptionInstalled(M8000OptionE option)
        {
            // When DEM or CAL is among the option codes, every option query answers true, whatever
            // the switch below would say.
            if (AvailableOptions.Contains("DEM") || AvailableOptions.Contains("CAL"))
            {
                return true;
            }
            // Each feature is installed when one of its codes appears as an exact string in the
            // list; most features accept either of two codes. Features with no case here, such as
            // the analyzer ones, answer false.
            switch (option)
            {
                case M8000OptionE.Generator32G:
                    return AvailableOptions.Contains("G32");
                case M8000OptionE.Generator64G:
                    return AvailableOptions.Contains("G64");
                case M8000OptionE.SecondGeneratorChannel:
                    return AvailableOptions.Contains("0G2") ||
                           AvailableOptions.Contains("UG2");
                case M8000OptionE.JitterSources:
                    return AvailableOptions.Contains("0G3") ||
                           AvailableOptions.Contains("UG3");
                case M8000OptionE.MultiTapDeEmphasis:
                    return AvailableOptions.Contains("0G4") ||
                           AvailableOptions.Contains("UG4");
                case M8000OptionE.ClockMultiplier:
                    return AvailableOptions.Contains("0G6") ||
                           AvailableOptions.Contains("UG6");
                case M8000OptionE.GeneratorPam4_32G:
                    return AvailableOptions.Contains("0P3") ||
                           AvailableOptions.Contains("UP3");
                case M8000OptionE.GeneratorPam4_64G:
                    return AvailableOptions.Contains("0P6") ||
                           AvailableOptions.Contains("UP6");
                case M8000OptionE.ForwardErrorCorrection:
                    return AvailableOptions.Contains("0G9") ||
                           AvailableOptions.Contains("UG9");
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unlike the base version, this copies the matching channels into a list, so the result is
        /// fixed at call time instead of being filtered again on each enumeration.
        /// </summary>
        internal override IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {
            // return allChannels where channel identifier starts with the module identifier
            return allChannels.Where(channel => channel.Identifier.StartsWith(Identifier)).ToList();
        }
        
        /// <summary>
        /// Comma-separated list whose first entry is the module name, followed by option codes.
        /// </summary>
        public static string OfflineOptions =
            "M8045A,G32,G64,0G2,0G3,0G4,0P3,0P6,U64,UG2,UG3,UG4,UP3,UP6";

        /// <summary>
        /// Comma-separated channel names, each with a ModuleID. prefix; the list includes
        /// RefClkOut, for which CreateChannels has no branch.
        /// </summary>
        public static string OfflineIdentifiers =
            "ModuleID.DataOut2,ModuleID.DataOut1,ModuleID.ClkOut1,ModuleID.TrigOut,ModuleID.CtrlOutA,ModuleID.ClkOut2,ModuleID.System,ModuleID.ClkOut,ModuleID.CtrlOutB,ModuleID.CtrlInA,ModuleID.CtrlInB,ModuleID.SysOutA,ModuleID.ClkGen,ModuleID.SysOutB,ModuleID.SysInA,ModuleID.SysInB,ModuleID.RefClkOut";
    }
}
