/*
 * Wraps one M8047A channel's equalizer and output settings as ranged or enum parameters, each
 * built on every read from System and Identifier.
 */
namespace TelbeRen.DormeDor.Instruments
{
    internal class M8047AScpiChannel : M8000ScpiWrapperGroup
    {
        public M8047AScpiChannel(VFAgM8000 system, string identifier)
            : base(system, identifier)
        {
        }

        /// <summary>
        /// The equalizer members use the :M8047 prefix; the bandwidth setting hangs off the BOOS1
        /// path, so it pairs with the first boost.
        /// </summary>
        public IInstrumentParameterWithRange<int> EqualizationBoost1 => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":M8047:INP:EQU:BOOS1", 0, 0, 0);

        public IInstrumentParameterWithRange<int> EqualizationBoost2 => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":M8047:INP:EQU:BOOS2", 0, 0, 0);

        public IInstrumentParameterWithRange<int> EqualizationBoostBandwidth => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":M8047:INP:EQU:BOOS1:BAND", 0, 0, 0);

        public IInstrumentParameter<RedriverInputEqualizationDcGainE> EqualizationDcGain => new ScpiParameterWithIdentifier<RedriverInputEqualizationDcGainE>(System, Identifier, ":M8047:INP:EQU:DCG", RedriverInputEqualizationDcGainE.HIGH);

        /// <summary>
        /// Only OutputState uses the plain :OUTP:STAT path, without the :M8047 prefix.
        /// </summary>
        public IInstrumentParameter<bool> OutputState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:STAT", false);

        public IInstrumentParameterWithRange<int> OutputDriverGain => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":M8047:OUTP:VOD", 0, 0, 0);
    }
}
