/*
 * Shared option lookup for a family of modules: it keeps the base constructor and answers
 * IsOptionInstalled from the option codes. Channel creation stays with the inherited
 * implementation unless a subclass overrides it. Each feature maps to one or more codes; some
 * codes unlock several features, and one feature can require two codes together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace TelbeRen.DormeDor.Instruments
{
    public abstract class M8020AModule : M8000Module
    {
        public M8020AModule(string name,
                            VFAgM8000 system,
                            string identifier,
                            IEnumerable<string> availableOptions,
                            IEnumerable<string> channelIdentifiers) :
            base(name, system, identifier, availableOptions, channelIdentifiers)
        {
        }

        public override bool IsOptionInstalled(M8000OptionE option)
        {
            // DEM or CAL turns every query true, including options the switch does not list.
            if (AvailableOptions.Contains("DEM") || AvailableOptions.Contains("CAL"))
            {
                return true;
            }
            // Codes are compared as whole strings with the default comparer, so exact spelling and
            // case matter.
            switch (option)
            {
                // The 16G generator codes also unlock 8G, so a module with only G16 reports both
                // Generator8G and Generator16G.
                case M8000OptionE.Generator8G:
                    return AvailableOptions.Contains("G08")
                           || AvailableOptions.Contains("C08")
                           || AvailableOptions.Contains("G16")
                           || AvailableOptions.Contains("C16");
                case M8000OptionE.Generator16G:
                    return AvailableOptions.Contains("G16")
                           || AvailableOptions.Contains("U16")
                           || AvailableOptions.Contains("C16");
                case M8000OptionE.Generator32G:
                    return AvailableOptions.Contains("G32");
                // An 8G or 16G analyzer code, or the UED code, enables 8G analysis. For example,
                // options {UED} give Analyzer8G true but Analyzer16G false.
                case M8000OptionE.Analyzer8G:
                    return AvailableOptions.Contains("C08")
                           || AvailableOptions.Contains("C16")
                           || AvailableOptions.Contains("UED");
                case M8000OptionE.Analyzer16G:
                    // 16G analysis needs C16 alone, or UED together with a 16G generator code:
                    // {UED, U16} gives true, and {U16} alone gives false.
                    return AvailableOptions.Contains("C16")
                           || (AvailableOptions.Contains("UED")
                               && (AvailableOptions.Contains("G16")
                                   || AvailableOptions.Contains("U16")));
                case M8000OptionE.Analyzer32G:
                    return AvailableOptions.Contains("A32");
                case M8000OptionE.SecondGeneratorChannel:
                    return AvailableOptions.Contains("0G2")
                           || AvailableOptions.Contains("UG2");
                case M8000OptionE.SecondAnalyzerChannel:
                    return AvailableOptions.Contains("0A2")
                           || AvailableOptions.Contains("UA2");
                case M8000OptionE.JitterSources:
                    return AvailableOptions.Contains("0G3")
                           || AvailableOptions.Contains("UG3");
                case M8000OptionE.MultiTapDeEmphasis:
                    return AvailableOptions.Contains("0G4")
                           || AvailableOptions.Contains("UG4");
                case M8000OptionE.AdjustableIsi:
                    return AvailableOptions.Contains("0G5")
                           || AvailableOptions.Contains("UG5");
                case M8000OptionE.ClockMultiplier:
                    return AvailableOptions.Contains("0G6")
                           || AvailableOptions.Contains("UG6");
                case M8000OptionE.InterferenceSources:
                    return AvailableOptions.Contains("0G7")
                           || AvailableOptions.Contains("UG7");
                // 0S4 and US4 count toward PCIe and USB link training as well as PCIe4.
                case M8000OptionE.InteractiveLinkTrainingPCIe:
                    return AvailableOptions.Contains("0S1")
                           || AvailableOptions.Contains("US1")
                           || AvailableOptions.Contains("0S4")
                           || AvailableOptions.Contains("US4");
                case M8000OptionE.SerFer:
                    return AvailableOptions.Contains("0S2")
                           || AvailableOptions.Contains("US2");
                case M8000OptionE.AnalyzerEqualization:
                    return AvailableOptions.Contains("0A3")
                           || AvailableOptions.Contains("UA3");
                case M8000OptionE.InteractiveLinkTrainingUSB:
                    return AvailableOptions.Contains("0S3")
                           || AvailableOptions.Contains("US3")
                           || AvailableOptions.Contains("0S4")
                           || AvailableOptions.Contains("US4");
                // U14 unlocks only the PCIe4 case here.
                case M8000OptionE.InteractiveLinkTrainingPCIe4:
                    return AvailableOptions.Contains("0S4")
                           || AvailableOptions.Contains("US4")
                           || AvailableOptions.Contains("U14");
                // Options with no case, such as Generator64G, answer false unless DEM or CAL is
                // present.
                default:
                    return false;
            }
        }
    }
}
