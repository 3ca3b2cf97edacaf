/*
 * Exposes a channel's module update controls as SCPI wrappers: an automatic-update flag, an apply
 * command and a pending query. Each property builds a new wrapper on every read, using the stored
 * system and identifier.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
    public class M819xASystemScpiChannel : M8000ScpiWrapperGroup
    {
        /// <summary>
        /// Internal, so only code in this assembly can create these wrappers.
        /// </summary>
        internal M819xASystemScpiChannel(VFAgM8000 system, String identifier) : base(system, identifier) { }

        public IInstrumentParameter<bool> AutoUpdate
        {
            get { return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SYST:MOD:UPD:AUTO", false); }
        }

        public Action Apply
        {
            get { return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":SYST:MOD:UPD:APPL"); }
        }

        public Func<bool> IsApplyPending
        {
            get { return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":SYST:MOD:UPD:PEND"); }
        }
    }
}
