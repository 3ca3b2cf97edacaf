/*
 * Defines an instrument type built on VFAgM8000 that declares which module types it accepts and
 * the option and identifier strings it reports when offline, plus a component whose CreateInstance
 * builds and initializes it. Both offline strings draw on four of the listed modules, tagged M1 to
 * M4.
 */
using System;
using System.Collections.Generic;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8020A : VFAgM8000
    {

        protected override IEnumerable<Type> SupportedModuleTypes { get; } = new List<Type>()
        {
            typeof(M8041AModule),
            typeof(M8051AModule),
            typeof(M8062AModule),
            typeof(M8047AModule),
            typeof(M8194AModule),
            typeof(M8195AModule),
            typeof(M8196AModule),
            typeof(M8054AModule)
        };

        /// <summary>
        /// Each module's offline options are wrapped as "(Mn-...)" and concatenated; M4 takes
        /// M8195AModule's options.
        /// </summary>
        protected override string OfflineOptions { get; } = $"(M1-{M8041AModule.OfflineOptions})" +
                                                    $"(M2-{M8051AModule.OfflineOptions})" +
                                                    $"(M3-{M8062AModule.OfflineOptions})" +
                                                    $"(M4-{M8195AModule.OfflineOptions})";

        /// <summary>
        /// "ModuleID." in each module's identifiers is replaced by its Mn prefix, and every entry,
        /// including the last, is followed by a comma inside one pair of parentheses.
        /// </summary>
        protected override string OfflineIdentifiers { get; } = $"({M8041AModule.OfflineIdentifiers.Replace("ModuleID.", "M1.")}," +
                                                        $"{M8051AModule.OfflineIdentifiers.Replace("ModuleID.", "M2.")}," +
                                                        $"{M8062AModule.OfflineIdentifiers.Replace("ModuleID.", "M3.")}," +
                                                        $"{M8195AModule.OfflineIdentifiers.Replace("ModuleID.", "M4.")},)";

        public M8020A() : base("Keysight M8020A J-BERT")
        {

        }

        public override string GetTriggerInputSequenceChannelName(string channelIdentifier, string triggerHardwareIdentifier)
        {
            // Adds nothing to the base behaviour.
            return base.GetTriggerInputSequenceChannelName(channelIdentifier, triggerHardwareIdentifier);
        }
    }

    public class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            IVFComponentClass instance = (IVFComponentClass) new M8020A();
            // OnCreate runs here, so callers receive an already initialized instance.
            instance.OnCreate();
            return instance;
        }
    }

}
