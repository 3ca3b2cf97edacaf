using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Each member maps one interface member to a SCPI header on this channel. The members are thin
    /// factories: the class stores no values of its own, so every value lives on the instrument
    /// side.
    /// </summary>
    public class M8045AScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IJitterScpiChannel, IRSscScpiChannel, IAmplifierScpiChannel, IInterferenceSourceScpiChannel, IIsiScpiChannel, IDeEmphasisScpiChannel, IDeEmphasisLtssmScpiChannel, IF2JitterScpiChannel, ISRjScpiChannel, IDelayScpiChannel, IErrorInsertionScpiChannel, IPam4OutScpiChannel, IPam4ScpiChannel, ISelectableLineCodingScpiChannel

    {
        #region Constructor

        /// <summary>
        /// No state is kept here. System and Identifier, as passed on to the base, are handed to
        /// every wrapper below together with its SCPI header.
        /// </summary>
        public M8045AScpiChannel(VFAgM8000 system, string identifier)
            : base(system, identifier)
        {

        }

        #endregion

        #region Signal state

        public Func<bool> IsRunning
        {
            get
            {
                // Reading this property only obtains a Func<bool> from the factory. The caller has
                // to invoke that delegate to get a value, and each invocation is separate from the
                // property read.
                return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN");
            }
        }

        public Func<bool> WaitForRunning
        {
            get
            {
                // This is a separate header from IsRunning, RUN:WAIT instead of RUN. Like the
                // other status members, it hands back a Func that must be invoked to get the bool.
                return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN:WAIT");
            }
        }

        public Func<bool> HasClockLoss
        {
            get
            {
                // Status query under :STAT:INST, like IsRunning. It is returned as a delegate, not
                // as a value.
                return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CLOS");
            }
        }

        public Func<bool> HasOverload
        {
            get
            {
                return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:OVER");
            }
        }
        #endregion

        #region Output
        public IInstrumentParameter<bool> OutputState
        {
            get
            {
                // Every getter in this class constructs a new wrapper on each access and nothing
                // is cached. Repeated reads of a property yield distinct objects bound to the same
                // header and Identifier, so hold on to the reference when it is used several
                // times.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:STAT", false);
            }
        }


        public IInstrumentParameter<M8000CouplingE> OutputCoupling
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000CouplingE>(System, Identifier, ":OUTP:COUP", M8000CouplingE.DC);
            }
        }

        public IInstrumentParameter<M8000TerminationModelE> TerminationModel
        {
            get
            {
                // Enum members such as BALanced, NORMal and UINTerval follow the SCPI casing,
                // where the capitals mark the short form of the mnemonic.
                return new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":OUTP:TCON", M8000TerminationModelE.BALanced);
            }
        }

        public IInstrumentParameterWithRange<double> TerminationVoltage
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:TVOL", 0.0, 0.0, 0.0);
            }
        }

        public IInstrumentParameter<M8000PolarityE> OutputPolarity
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":OUTP:POL", M8000PolarityE.NORMal);
            }
        }

        #endregion

        #region Amplifier

        /// <summary>
        /// Gets the parameter to set/read the amplifier amplitude.
        /// </summary>

        public IInstrumentParameterWithRange<double> Amplitude
        {
            get
            {
                // This is one of the few ranged parameters whose trailing values differ: 0.05 and
                // 0.9, where Offset, High and Low pass 0.0 three times.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:AMPL", 0.0, 0.05, 0.9);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the amplifier offset.
        /// </summary>
        public IInstrumentParameterWithRange<double> Offset
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:OFFS", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the amplifier high.
        /// </summary>
        public IInstrumentParameterWithRange<double> High
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:HIGH", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the amplifier low.
        /// </summary>
        public IInstrumentParameterWithRange<double> Low
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:LOW", 0.0, 0.0, 0.0);
            }
        }

        #endregion

        #region F2 jitter

        /// <summary>
        /// Gets the parameter to set/read the state of the F2 jitter.
        /// </summary>
        public IInstrumentParameter<bool> F2JitterState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:DATA:F2J:STAT", false);
            }
        }

        public IInstrumentParameterWithRange<double> F2JitterAmplitude
        {
            get
            {
                // The amplitude uses the bare F2J node, while the matching state in F2JitterState
                // adds :STAT below it.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DATA:F2J", 0.0, 0.0, 0.0);
            }
        }

        #endregion

        #region Jitter

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter unit.
        /// </summary>
        public IInstrumentParameter<M8000JitterUnitE> LowFrequencyJitterUnit
        {
            get
            {
                // Default is UINTerval; HighFrequencyJitterUnit uses the same default for the HFR
                // group.
                return new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:LFR:UNIT", M8000JitterUnitE.UINTerval);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter periodic 1 state.
        /// </summary>
        public IInstrumentParameter<bool> LowFrequencyPeriodicJitter1State
        {
            get
            {
                // The first low-frequency periodic tone is addressed as PER with no index. The
                // second is PER2, and the high-frequency pair uses PER1 and PER2. Keep this in
                // mind when copying headers between the LFR and HFR groups.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:PER:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter periodic 1 amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Amplitude
        {
            get
            {
                // Same un-indexed PER node as LowFrequencyPeriodicJitter1State.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter periodic 1 frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Frequency
        {
            get
            {
                // Same un-indexed PER node as LowFrequencyPeriodicJitter1State.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER:FREQ", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter periodic 2 state.
        /// </summary>
        public IInstrumentParameter<bool> LowFrequencyPeriodicJitter2State
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:PER2:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter periodic 2 amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Amplitude
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER2:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the low frequency jitter periodic 2 frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Frequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER2:FREQ", 0.0, 0.0, 0.0);
            }
        }


        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter unit.
        /// </summary>
        public IInstrumentParameter<M8000JitterUnitE> HighFrequencyJitterUnit
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:HFR:UNIT", M8000JitterUnitE.UINTerval);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter periodic 1 state.
        /// </summary>
        public IInstrumentParameter<bool> HighFrequencyPeriodicJitter1State
        {
            get
            {
                // The high-frequency tones carry an explicit index, PER1, unlike the LFR group.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER1:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter periodic 1 amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Amplitude
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter periodic 1 frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Frequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:FREQ", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter periodic 2 state.
        /// </summary>
        public IInstrumentParameter<bool> HighFrequencyPeriodicJitter2State
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER2:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter periodic 2 amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Amplitude
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter periodic 2 frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Frequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:FREQ", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter BUJ state.
        /// </summary>
        public IInstrumentParameter<bool> BoundedUncorrelatedJitterState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:BUNC:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter BUJ amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterAmplitude
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:BUNC:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter BUJ frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterFrequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:BUNC:FREQ", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter BUJ polynom.
        /// </summary>
        public IInstrumentParameter<M8000BUJPrbsTypeE> BoundedUncorrelatedJitterPolynom
        {
            get
            {
                // Default polynomial is PRBS7. The BUJ data rate and filter below are separate
                // headers under the same BUNC node.
                return new ScpiParameterWithIdentifier<M8000BUJPrbsTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:PRBS", M8000BUJPrbsTypeE.PRBS7);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter BUJ PRBS data rate.
        /// </summary>
        public IInstrumentParameter<M8000BUJPRBSDataRateTypeE> BoundedUncorrelatedJitterPrbsDataRate
        {
            get
            {
                // Default data rate member is RATE625.
                return new ScpiParameterWithIdentifier<M8000BUJPRBSDataRateTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:DRAT", M8000BUJPRBSDataRateTypeE.RATE625);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter BUJ filter.
        /// </summary>
        public IInstrumentParameter<M8000BUJFilterTypeE> BoundedUncorrelatedJitterFilter
        {
            get
            {
                // Default filter member is LP50.
                return new ScpiParameterWithIdentifier<M8000BUJFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:FILT", M8000BUJFilterTypeE.LP50);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter RJ state.
        /// </summary>
        public IInstrumentParameter<bool> RandomJitterState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:RAND:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter RJ amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomJitterAmplitude
        {
            get
            {
                // The last value is 0.0787 while the other two are 0.0. No other jitter amplitude
                // in this class passes a non-zero value there.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:RAND:AMPL", 0.0, 0.0, 0.0787);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter RJ low pass filter.
        /// </summary>
        public IInstrumentParameterWithRange<M8000RjLowPassFilterTypeE> RandomJitterLowPassFilter
        {
            get
            {
                // The range wrapper is generic over an enum here rather than a number. All three
                // trailing values are OFF, the same value the high pass filter below uses as its
                // default.
                return new ScpiParameterWithRangeAndIdentifier<M8000RjLowPassFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:LPAS", M8000RjLowPassFilterTypeE.OFF, M8000RjLowPassFilterTypeE.OFF, M8000RjLowPassFilterTypeE.OFF);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter RJ high pass filter.
        /// </summary>
        public IInstrumentParameter<M8000RjHighPassFilterTypeE> RandomJitterHighPassFilter
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000RjHighPassFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:HPAS", M8000RjHighPassFilterTypeE.OFF);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter SRJ state.
        /// </summary>
        public IInstrumentParameter<bool> SRjState
        {
            get
            {
                // Unlike the other jitter state headers, this one has no :STAT node, so the SPEC
                // node itself carries the on/off value. The SRj amplitudes and filter state hang
                // below the same SPEC node.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:SPEC", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter SRJ amplitude1.
        /// </summary>
        public IInstrumentParameterWithRange<double> SRjAmplitude1
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:SPEC:AMPL1", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter SRJ amplitude2.
        /// </summary>
        public IInstrumentParameterWithRange<double> SRjAmplitude2
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:SPEC:AMPL2", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the high frequency jitter SRJ low pass filter state.
        /// </summary>
        public IInstrumentParameter<bool> SRjLowPassFilterState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:SPEC:FILT:LPAS:STAT", false);
            }
        }

        public IInstrumentParameter<bool> ExternalitterState
        {
            get
            {
                // External jitter is switched under the HFR node, next to the other high-frequency
                // sources.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:EXT:STAT", false);
            }
        }

        #endregion

        public IInstrumentParameter<bool> RSscState
        {
            get
            {
                // This sits under the LFR jitter node, though it is declared outside the Jitter
                // region. Its state and the two values below share the RSSC prefix.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:RSSC:STAT", false);
            }
        }

        public IInstrumentParameter<double> RSscAmplitude
        {
            get
            {
                // The property is typed as the plain IInstrumentParameter<double>, so the ranged
                // wrapper built here shows callers no range members without a cast. RSscFrequency
                // below does the same.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:RSSC:AMPL", 0.0, 0.0, 0.0);
            }
        }


        public IInstrumentParameter<double> RSscFrequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:RSSC:FREQ", 0.0, 0.0, 0.0);
            }
        }

        #region Error insertion

        public IInstrumentParameter<bool> ErrorInsertionState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:EINS:STAT", false);
            }
        }

        public IInstrumentParameter<M8000ErrorAddRatio> ErrorInsertionRatio
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000ErrorAddRatio>(System, Identifier, ":OUTP:EINS:RAT", M8000ErrorAddRatio.RM1);
            }
        }

        public Action InsertSingleBitError
        {
            get
            {
                // Returns an Action rather than sending anything. The single error is inserted
                // only when the caller invokes it, not when the property is read.
                return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":OUTP:EINS:ONCE");
            }
        }

        #endregion

        #region Clock

        public IInstrumentParameter<M8000ClkOutputDividerE> ClockOutputDivider
        {
            get
            {
                // Default is DIV1. The header is under OUTP, not under a clock-specific node.
                return new ScpiParameterWithIdentifier<M8000ClkOutputDividerE>(System, Identifier, ":OUTP:DIV", M8000ClkOutputDividerE.DIV1);
            }
        }

        #endregion

        #region Delay

        public IInstrumentParameterWithRange<double> Delay
        {
            get
            {
                // Delay is addressed under SOUR:PULS rather than under OUTP with the other output
                // settings.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:PULS:DEL", 0.0, 0.0, 0.0);
            }
        }

        #endregion

        #region ISI

        /// <summary>
        /// Gets the parameter to set/read the ISI state.
        /// </summary>
        public IInstrumentParameter<bool> IsiState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:ISYM:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the ISI mode.
        /// </summary>
        public IInstrumentParameter<M8000IsiModeE> IsiMode
        {
            get
            {
                // Default mode is PONE.
                return new ScpiParameterWithIdentifier<M8000IsiModeE>(System, Identifier, ":SOUR:INT:ISYM:MODE", M8000IsiModeE.PONE);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the ISI frequency 1.
        /// </summary>
        public IInstrumentParameterWithRange<double> IsiFrequency1
        {
            get
            {
                // The trailing values are 0.0, 1E9 and 1.6E10. Written out, 1E9 is 1,000,000,000
                // and 1.6E10 is 16,000,000,000, so the upper value is sixteen times the lower.
                // IsiFrequency2 passes the same three values, so a change here usually belongs
                // there too.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:FREQ1", 0.0, 1E9, 1.6E10);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the ISI frequency 2.
        /// </summary>
        public IInstrumentParameterWithRange<double> IsiFrequency2
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:FREQ2", 0.0, 1E9, 1.6E10);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the ISI insertion loss 1.
        /// </summary>
        public IInstrumentParameterWithRange<double> IsiInsertionLoss1
        {
            get
            {
                // Here the last two values are -25.0 and 0.0, so the span lies at or below zero.
                // The leading 0 is an int literal that converts implicitly to 0.0, so the
                // arguments equal those of IsiInsertionLoss2.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:ILOS1", 0, -25.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the ISI insertion loss 2.
        /// </summary>
        public IInstrumentParameterWithRange<double> IsiInsertionLoss2
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:ILOS2", 0.0, -25.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the ISI preset.
        /// </summary>
        public IInstrumentParameter<M8000InstrumentIsiPresetE> IsiPreset
        {
            get
            {
                // Default preset is CUSTom.
                return new ScpiParameterWithIdentifier<M8000InstrumentIsiPresetE>(System, Identifier, ":SOUR:INT:ISYM:PRES", M8000InstrumentIsiPresetE.CUSTom);
            }
        }

        #endregion

        #region De-emphasis

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis unit.
        /// </summary>
        public IInstrumentParameter<M8000DeEmphasisUnitE> DeEmphasisUnit
        {
            get
            {
                // Default unit is DB. The pre- and post-cursor values below are plain doubles,
                // whatever unit is selected here.
                return new ScpiParameterWithIdentifier<M8000DeEmphasisUnitE>(System, Identifier, ":OUTP:DEEM:UNIT", M8000DeEmphasisUnitE.DB);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis precursor 1 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPreCursor1
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:PREC1", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis precursor 2 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPreCursor2
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:PREC2", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis postcursor 1 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPostCursor1
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST1", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis postcursor 2 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPostCursor2
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST2", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis postcursor 3 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPostCursor3
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST3", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis postcursor 4 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPostCursor4
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST4", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis postcursor 5 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisPostCursor5
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST5", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis's automatic main cursor state.
        /// </summary>
        public IInstrumentParameter<bool> DeEmphasisAutomaticMainCursor
        {
            get
            {
                // Like PreCoder, this bool has no :STAT node; AUTO itself holds the state.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:DEEM:CURS:MAIN:AUTO", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 0 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude0
        {
            get
            {
                // The cursor magnitudes run from MAGN0 to MAGN7, eight headers that differ only in
                // the trailing digit.
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN0", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 1 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude1
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN1", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 2 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude2
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN2", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 3 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude3
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN3", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 4 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude4
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN4", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 5 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude5
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN5", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 6 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude6
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN6", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis cursor 7 value.
        /// </summary>
        public IInstrumentParameterWithRange<double> DeEmphasisCursorMagnitude7
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:CURS:MAGN7", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the LTSSM presets file used.
        /// </summary>
        public IInstrumentParameter<string> LtssmPresetsFileFor(M8040LtssmStandard ltssmStandard)
        {
            // The enum argument goes through string.Format, which uses its ToString, so the member
            // name of ltssmStandard becomes a node of the header. Renaming a member of
            // M8040LtssmStandard therefore changes the command sent. A value that is not a defined
            // member formats as its number and puts a numeric node into the header. The last
            // argument is null, so no preset file name is supplied up front.
            return new ScpiParameterWithIdentifier<string>(System, Identifier, string.Format(":OUTP:DEEM:{0}:PRES:FILE", ltssmStandard), null);
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis pre cursors used in LTSSM.
        /// </summary>
        public IInstrumentParameterWithRange<int> LtssmPreCursorFor(M8040LtssmStandard ltssmStandard)
        {
            // Builds the header the same way as LtssmPresetsFileFor, ending in PREC after the
            // standard's name. All three trailing integers are 0.
            return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, string.Format(":OUTP:DEEM:{0}:PREC", ltssmStandard), 0, 0, 0);
        }

        /// <summary>
        /// Gets the parameter to set/read the de-emphasis post cursors used in LTSSM.
        /// </summary>
        public IInstrumentParameterWithRange<int> LtssmPostCursorFor(M8040LtssmStandard ltssmStandard)
        {
            // Same pattern as LtssmPreCursorFor, ending in POST. The three LTSSM headers share the
            // ":OUTP:DEEM:{0}:" prefix, so a change to that layout has to be made in all three.
            return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, string.Format(":OUTP:DEEM:{0}:POST", ltssmStandard), 0, 0, 0);
        }

        #endregion

        #region Interference

        #region Common mode

        /// <summary>
        /// Gets the parameter to set/read the common mode interference state.
        /// </summary>
        public IInstrumentParameter<bool> CommonModeInterferenceState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:CMOD:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the common mode interference amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> CommonModeInterferenceAmplitude
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:CMOD:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the common mode interference frequency source.
        /// </summary>
        public IInstrumentParameter<M8000InterferenceFrequenceSourceE> CommonModeInterferenceSource
        {
            get
            {
                // Both interference modes default to LFRequency.
                return new ScpiParameterWithIdentifier<M8000InterferenceFrequenceSourceE>(System, Identifier, ":SOUR:INT:CMOD:SOUR", M8000InterferenceFrequenceSourceE.LFRequency);
            }
        }

        #endregion

        #region Differential mode

        /// <summary>
        /// Gets the parameter to set/read the differential mode interference state.
        /// </summary>
        public IInstrumentParameter<bool> DifferentialModeInterferenceState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:DMOD:STAT", false);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the differential mode interference amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> DifferentialModeInterferenceAmplitude
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:DMOD:AMPL", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the differential mode interference frequency source.
        /// </summary>
        public IInstrumentParameter<M8000InterferenceFrequenceSourceE> DifferentialModeInterferenceSource
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000InterferenceFrequenceSourceE>(System, Identifier, ":SOUR:INT:DMOD:SOUR", M8000InterferenceFrequenceSourceE.LFRequency);
            }
        }

        #endregion

        #region Frequencies

        /// <summary>
        /// Gets the parameter to set/read the interference frequency for high frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> InterferenceHighFrequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:HFR", 0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Gets the parameter to set/read the interference frequency for low frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> InterferenceLowFrequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:LFR", 0.0, 0.0, 0.0);
            }
        }

        #endregion
        #endregion

        #region PRBS/pattern 

        public IInstrumentParameter<M8000LineCodingE> LineCoding
        {
            get
            {
                // Default is NRZ. The PAM4 members below all share the :DATA:LIN:PAM4 prefix.
                return new ScpiParameterWithIdentifier<M8000LineCodingE>(System, Identifier, ":DATA:LIN:VAL", M8000LineCodingE.NRZ);
            }
        }


        public IInstrumentParameter<M8000SymbolMappingE> SymbolMapping
        {
            get
            {
                // Default is NONE. The custom code list lives one node deeper, under MAPP:CUST.
                return new ScpiParameterWithIdentifier<M8000SymbolMappingE>(System, Identifier, ":DATA:LIN:PAM4:MAPP", M8000SymbolMappingE.NONE);
            }
        }

        public IInstrumentParameter<string> CustomSymbolMapping
        {
            get
            {
                // The default lists the four two-bit codes in ascending order, one per PAM4 level,
                // separated by a comma and a space. The shown code passes the string as is without
                // parsing or checking it.
                return new ScpiParameterWithIdentifier<string>(System, Identifier, ":DATA:LIN:PAM4:MAPP:CUST", "00, 01, 10, 11");
            }
        }

        public IInstrumentParameter<bool> PreCoder
        {
            get
            {
                // This bool header has no :STAT node; PREC itself carries the state.
                return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":DATA:LIN:PAM4:PREC", false);
            }
        }


        /// <summary>
        /// Declared before Symbol1Level, but the order has no effect because each getter builds an
        /// independent wrapper. Both pass 0 for all three trailing integers.
        /// </summary>
        public IInstrumentParameterWithRange<int> Symbol2Level
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":DATA:LIN:PAM4:SYMB:LEV2", 0, 0, 0);
            }
        }

        public IInstrumentParameterWithRange<int> Symbol1Level
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":DATA:LIN:PAM4:SYMB:LEV1", 0, 0, 0);
            }
        }
        #endregion
    }
}
