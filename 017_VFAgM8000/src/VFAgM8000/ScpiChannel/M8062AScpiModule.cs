/*
 * Exposes an M8062A module's mux mode through two parameters that share one :CONF:MINT command and
 * one derived identifier.
 */
using TelbeRen.DormeDor;

namespace TelbeRen.DormeDor.Instruments
{
    internal class M8062AScpiModule : M8000ScpiWrapperGroup
    {
        public M8062AScpiModule(VFAgM8000 system, string identifier)
            : base(system, identifier)
        {
        }

        public IInstrumentParameter<M8000MuxModeE> MuxMode => new ScpiParameterWithIdentifier<M8000MuxModeE>(System, Identifier + ".MuxMode", ":CONF:MINT", M8000MuxModeE.NONe);

        /// <summary>
        /// Targets the same command and identifier as MuxMode, but typed as a raw string instead of
        /// the enum.
        /// </summary>
        public IInstrumentParameter<string> MuxState => new ScpiParameterWithIdentifier<string>(System, Identifier + ".MuxMode", ":CONF:MINT", "NON,\"\",\"\"");
    }
}
