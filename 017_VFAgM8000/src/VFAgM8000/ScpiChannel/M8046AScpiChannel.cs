/*
 * Exposes one M8046A input channel as instrument parameters, queries and commands. Each one is
 * bound to a SCPI command string and, for most members, to this channel's Identifier. The class
 * holds no state of its own: every member is an expression-bodied property that builds its wrapper
 * from System and Identifier each time it is read. Nothing is cached here. The status-register
 * members are forwarded from System, so they are shared by every channel built on the same System.
 */
using System;
using TelbeRen.DormeDor;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The properties below supply the members that these signal-state, comparator, equalization,
    /// CDR, PAM4 and line-coding interfaces require, so changing a property's name or type affects
    /// every consumer of those interfaces.
    /// </summary>
    public class M8046AScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IInputSignalStateScpiChannel, IDataInScpiChannel, IComparatorScpiChannel, IInputEqualizationIntegerScpiChannel, ICdrCustomizableScpiChannel, IComparatorSensitivityScpiChannel, IPam4InScpiChannel, IPam4ScpiChannel, ISelectableLineCodingScpiChannel
    {
        /// <summary>
        /// Hands System and Identifier to the base group; every property below reads them back, so
        /// the identifier given here is what scopes the channel-level commands.
        /// </summary>
        public M8046AScpiChannel(VFAgM8000 system, string identifier)
            : base(system, identifier)
        {
        }

        /// <summary>
        /// These five members return the objects System already exposes, with no Identifier
        /// applied, so using them through any channel is the same as using them through System
        /// directly.
        /// </summary>
        public IInstrumentParameter<double> EventStatusEnable => System.EventStatusEnable;

        public IInstrumentParameter<int> EventStatusRegister => System.EventStatusRegister;

        public Action OperationCompleteCommand => System.OperationCompleteCommand;

        public Func<bool> OperationComplete => System.OperationComplete;

        public IInstrumentParameter<int> StatusByte => System.StatusByte;

        /// <summary>
        /// Each status query yields a boolean Func bound to this channel's Identifier; reading the
        /// property only obtains the delegate, and callers must invoke it to get a value.
        /// </summary>
        public Func<bool> IsRunning => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN");

        /// <summary>
        /// Differs from IsRunning only by the trailing :WAIT on the query path.
        /// </summary>
        public Func<bool> WaitForRunning => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN:WAIT");

        public Func<bool> HasClockLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CLOS");

        public Func<bool> HasOverload => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:OVER");

        public Func<bool> HasDataLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:DLOS");

        public Func<bool> HasSyncLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SLOS");

        public Func<bool> HasSymbolAlignmentLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SAL");

        public Func<bool> HasError => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:ERR");

        public Func<bool> IsCdrUnlocked => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CDR:ULOC");

        /// <summary>
        /// Because the getter uses new, each read constructs a fresh parameter object; keep a
        /// reference if the same wrapper instance is wanted across calls.
        /// </summary>
        public IInstrumentParameter<M8000SensitivityE> InputSensitivity => new ScpiParameterWithIdentifier<M8000SensitivityE>(System, Identifier, ":INP:SENS", M8000SensitivityE.NORMal);

        /// <summary>
        /// Ranged parameters in this class are all built with three zero numeric arguments, which
        /// this class passes unchanged and never fills in.
        /// </summary>
        public IInstrumentParameterWithRange<double> InputSamplingEdgeDelay => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:DEL", 0.0, 0.0, 0.0);

        public IInstrumentParameter<M8000PolarityE> InputPolarity => new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":INP:POL", M8000PolarityE.NORMal);

        public IInstrumentParameter<M8000InputCompareModeE> InputCompareMode => new ScpiParameterWithIdentifier<M8000InputCompareModeE>(System, Identifier, ":INP:CMOD", M8000InputCompareModeE.SENormal);

        public IInstrumentParameterWithRange<double> InputCommonModeVoltage => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CMV", 0.0, 0.0, 0.0);

        public IInstrumentParameter<M8000TerminationModelE> InputTerminationModel => new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":INP:TCON", M8000TerminationModelE.BALanced);

        /// <summary>
        /// The four eye-alignment actions share the :INP:ALIG:EYE prefix: AUTO for full, ACEN for
        /// voltage, TCEN for time and ABOR for abort; each must be invoked to send its command.
        /// </summary>
        public Action AutoAlignFull => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:AUTO");

        public Action AutoAlignVoltage => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:ACEN");

        public Action AutoAlignTime => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:TCEN");

        public Action AutoAlignAbort => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:ABOR");

        /// <summary>
        /// Belongs to the same :INP:ALIG:EYE group as the auto-align actions above.
        /// </summary>
        public IInstrumentParameterWithRange<double> AlignmentBerThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:ALIG:EYE:THR", 0.0, 0.0, 0.0);

        /// <summary>
        /// The fetch results are typed as ErrorRatios and Counters and receive null where the enum
        /// parameters receive an enum value.
        /// </summary>
        public IInstrumentParameter<ErrorRatios> InstantaneousBitErrorRate => new ScpiParameterWithIdentifier<ErrorRatios>(System, Identifier, ":FETCH:IBER", null);

        public IInstrumentParameter<Counters> BitCounter => new ScpiParameterWithIdentifier<Counters>(System, Identifier, ":FETCH:BCO", null);

        /// <summary>
        /// One-shot sync command; SyncType, SyncLossThreshold and SyncMode below sit under the same
        /// :DATA:SYNC path.
        /// </summary>
        public Action SynchronizeOnce => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":DATA:SYNC:ONCE");

        public IInstrumentParameter<M8000SyncTypeE> SyncType => new ScpiParameterWithIdentifier<M8000SyncTypeE>(System, Identifier, ":DATA:SYNC:TYPE", M8000SyncTypeE.AUTO);

        public IInstrumentParameterWithRange<double> SyncLossThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":DATA:SYNC:THR", 0.0, 0.0, 0.0);

        public IInstrumentParameter<M8000SyncModeE> SyncMode => new ScpiParameterWithIdentifier<M8000SyncModeE>(System, Identifier, ":DATA:SYNC:MODE", M8000SyncModeE.NORMal);

        /// <summary>
        /// Unlike the other members, this and DataPattern are built without Identifier, so they go
        /// out through System alone and are not tied to this channel.
        /// </summary>
        public IInstrumentParameterWithRange<int> DataPackedBitsPerByte => new ScpiParameterWithRange<int>(System, ":DATA:PATT:PACK", 0, 0, 0);

        /// <summary>
        /// Typed by a string, two ints and a byte array rather than a single value type.
        /// </summary>
        public IInstrumentParameter<string, int, int, byte[]> DataPattern => new ScpiParameter<string, int, int, byte[]>(System, ":DATA:PATT:IDAT", null);

        public IInstrumentParameterWithRange<double> InputEqualization => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:EQU:PRES:LEV", 0.0, 0.0, 0.0);

        public IInstrumentParameter<M8000ClockTypeE> ClockSource => new ScpiParameterWithIdentifier<M8000ClockTypeE>(System, Identifier, ":CLOC:SOUR", M8000ClockTypeE.CDR);

        public IInstrumentParameter<bool> FollowSystemClock => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":CLOC:TRAC:STAT", false);

        public IInstrumentParameterWithRange<double> SymbolRate => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SENS:SRAT", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> ClockInFrequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":CLOC:FREQ", 0.0, 0.0, 0.0);

        /// <summary>
        /// This integer multiplier sits beside the double ClockInFrequency, both under :CLOC:FREQ.
        /// </summary>
        public IInstrumentParameterWithRange<int> ClockInMultiplier => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":CLOC:FREQ:MULT", 0, 0, 0);

        public IInstrumentParameterWithRange<double> InputRange => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:VOLT:WIND", 0.0, 0.0, 0.0);

        /// <summary>
        /// CdrLoopOrder and CdrControl select the CDR mode. The first-order members cover
        /// transition density and loop bandwidth, and the second-order members add a parameter
        /// domain plus peaking, natural frequency and damping factor.
        /// </summary>
        public IInstrumentParameter<M8000CdrLoopOrderE> CdrLoopOrder => new ScpiParameterWithIdentifier<M8000CdrLoopOrderE>(System, Identifier, ":INP:CDR:LORD", M8000CdrLoopOrderE.FIRSt);

        public IInstrumentParameter<M8000CdrControlE> CdrControl => new ScpiParameterWithIdentifier<M8000CdrControlE>(System, Identifier, ":INP:CDR:CTRL", M8000CdrControlE.MANual);

        /// <summary>
        /// This member's name includes Time, while its second-order counterpart is
        /// CdrSecondOrderTransitionDensity; both map to a :TDEN path.
        /// </summary>
        public IInstrumentParameterWithRange<double> CdrFirstOrderTransitionTimeDensity => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:FIRS:TDEN", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> CdrFirstOrderLoopBandwidth => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:FIRS:LBAN", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> CdrSecondOrderTransitionDensity => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:TDEN", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> CdrSecondOrderLoopBandwidth => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:LBAN", 0.0, 0.0, 0.0);

        public IInstrumentParameter<M8000CdrParameterDomainE> CdrSecondOrderParameterDomain => new ScpiParameterWithIdentifier<M8000CdrParameterDomainE>(System, Identifier, ":INP:CDR:SEC:PDOM", M8000CdrParameterDomainE.TIME);

        public IInstrumentParameterWithRange<double> CdrSecondOrderPeaking => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:PEAK", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> CdrSecondOrderNaturalFrequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:NFR", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> CdrSecondOrderDampingFactor => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:DFAC", 0.0, 0.0, 0.0);

        /// <summary>
        /// LineCoding is given M8000LineCodingE.NRZ; the two mapping members below sit under
        /// :DATA:LIN:PAM4.
        /// </summary>
        public IInstrumentParameter<M8000LineCodingE> LineCoding => new ScpiParameterWithIdentifier<M8000LineCodingE>(System, Identifier, ":DATA:LIN:VAL", M8000LineCodingE.NRZ);

        public IInstrumentParameter<M8000SymbolMappingE> SymbolMapping => new ScpiParameterWithIdentifier<M8000SymbolMappingE>(System, Identifier, ":DATA:LIN:PAM4:MAPP", M8000SymbolMappingE.NONE);

        /// <summary>
        /// The string passed here lists four two-bit symbols separated by a comma and a space.
        /// </summary>
        public IInstrumentParameter<string> CustomSymbolMapping => new ScpiParameterWithIdentifier<string>(System, Identifier, ":DATA:LIN:PAM4:MAPP:CUST", "00, 01, 10, 11");

        /// <summary>
        /// The PAM4 thresholds map by index, with Upper to THR3, Middle to THR2 and Lower to THR1,
        /// so the numbering runs from lowest to highest.
        /// </summary>
        public IInstrumentParameterWithRange<double> UpperThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:VOLT:PAM4:SYM:THR3", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> MiddleThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:VOLT:PAM4:SYM:THR2", 0.0, 0.0, 0.0);

        public IInstrumentParameterWithRange<double> LowerThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:VOLT:PAM4:SYM:THR1", 0.0, 0.0, 0.0);
    }
}
