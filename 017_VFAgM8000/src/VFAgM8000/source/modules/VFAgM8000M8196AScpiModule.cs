/*
 * Module-level SCPI wrapper for M8196A with one parameter: the memory configuration at
 * :SOUR:MEM:CONF, defaulting to SINGle.
 */
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    internal class M8196AScpiModule : M8000ScpiWrapperGroup
    {
        internal M8196AScpiModule(VFAgM8000 system, string identifier) : base(system, identifier) { }

        public IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration => new ScpiParameterWithIdentifier<M8000MemoryConfigurationE>(System, Identifier, ":SOUR:MEM:CONF", M8000MemoryConfigurationE.SINGle);
    }
}
