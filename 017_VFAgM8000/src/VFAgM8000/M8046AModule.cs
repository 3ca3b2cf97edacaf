/*
 * Defines one analyzer module type. It turns the channel identifiers reported for the module into
 * data-input channel objects. It answers whether a feature is licensed by testing its option-code
 * list. It also picks which of the system's channels belong to it. CreateChannels asks
 * IsOptionInstalled before adding a second input, so the option list decides how many input
 * channels exist.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8046AModule : M8000Module, IM8000Pam4Module, ITransaction
    {
        /// <summary>
        /// Both are comma-separated lists. The first option entry repeats the model name passed to
        /// the base constructor, and each identifier carries a ModuleID. prefix before the channel
        /// name.
        /// </summary>
        public static string OfflineOptions = "M8046A,A32,A64,0A3,0A4,0P3,0P6,0A9,0S1,0S2,U64,UA3,UA4,UA5,UP3,UP6,UA9,US1,US2";
        public static string OfflineIdentifiers = "ModuleID.DataIn,ModuleID.CtrlOutA,ModuleID.CtrlInA";

        public M8046AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base("M8046A", system, identifier, availableOptions, channelIdentifiers)
        {
        }


        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            // Only identifiers starting with DataIn yield a channel, and any other identifier is
            // dropped without error. DataIn2 is kept only when
            // IsOptionInstalled(SecondAnalyzerChannel) is true. The switch below has no case for
            // that option, so this happens only when DEM or CAL is in the option list.
            List<VFAgM8000Channel> channels = new List<VFAgM8000Channel>();
            foreach (string channelId in channelIdentifiers)
            {
                // The full identifier is the module identifier, a dot, then the channel id: module
                // M1 with channel DataIn gives M1.DataIn. GetActiveChannels matches on this
                // prefix.
                string identifier = Identifier + "." + channelId;
                if (channelId.StartsWith("DataIn"))
                {
                    if(!channelId.EndsWith("DataIn2") || IsOptionInstalled(M8000OptionE.SecondAnalyzerChannel))
                        channels.Add(new M8046ADataInChannel(this, identifier));
                }
            }

            return channels;
        }

        public override bool IsOptionInstalled(M8000OptionE option)
        {
            // DEM or CAL in the option list makes every option report installed, including ones
            // the switch would reject.
            if (AvailableOptions.Contains("DEM") || AvailableOptions.Contains("CAL"))
                return true;

            switch (option)
            {
                case M8000OptionE.Analyzer8G:
                case M8000OptionE.Analyzer16G:
                case M8000OptionE.Analyzer32G:
                    // Each case is true when any one of its codes is present. The three analyzer
                    // rate options share one test, so a list holding only U64 reports all three as
                    // installed.
                    return AvailableOptions.Contains("A32") || AvailableOptions.Contains("A64") || AvailableOptions.Contains("U64");
                case M8000OptionE.InteractiveLinkTrainingPCIe:
                case M8000OptionE.InteractiveLinkTrainingPCIe4:
                case M8000OptionE.InteractiveLinkTrainingPCIe5:
                    return AvailableOptions.Contains("0S1") || AvailableOptions.Contains("US1");
                case M8000OptionE.InteractiveLinkTrainingUSB:
                    return AvailableOptions.Contains("0S3") || AvailableOptions.Contains("US3") || AvailableOptions.Contains("0S4") || AvailableOptions.Contains("US4");
                case M8000OptionE.SerFer:
                    return AvailableOptions.Contains("0S2") || AvailableOptions.Contains("US2");
                case M8000OptionE.AnalyzerEqualization:
                    // A32 alone satisfies AnalyzerEqualization but not
                    // AnalyzerEqualization32Gto64G, which needs 0A3 or UA3.
                    return AvailableOptions.Contains("0A3") || AvailableOptions.Contains("UA3") || AvailableOptions.Contains("A32");
                case M8000OptionE.AnalyzerEqualization32Gto64G:
                    return AvailableOptions.Contains("0A3") || AvailableOptions.Contains("UA3");
                case M8000OptionE.ClockRecovery:
                    return AvailableOptions.Contains("0A4") || AvailableOptions.Contains("UA4") || AvailableOptions.Contains("0A5") || AvailableOptions.Contains("UA5");
                case M8000OptionE.GeneratorPam4_32G:
                    return AvailableOptions.Contains("0P3") || AvailableOptions.Contains("UP3");
                case M8000OptionE.GeneratorPam4_64G:
                    return AvailableOptions.Contains("0P6") || AvailableOptions.Contains("UP6");
                case M8000OptionE.AlignFilteringSataSas:
                    return AvailableOptions.Contains("0S6") || AvailableOptions.Contains("US6");
                default:
                    return false;
            }
        }

        internal override IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {

            // Keeps every channel whose identifier begins with this module's identifier and copies
            // them into a new list. No mux state is consulted here.
            return allChannels.Where(channel => (channel.Identifier.StartsWith(Identifier))).ToList();

        }

    }
}
