using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// System signal state channel.
    /// </summary>
    public class M8000SystemScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IInputSignalStateScpiChannel
    {
        /// <inheritdoc/>
        public M8000SystemScpiChannel(VFAgM8000 system, string identifier) : base(system, identifier)
        {
        }

        /// <inheritdoc/>
        public Func<bool> IsRunning => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN");
        /// <inheritdoc/>
        public Func<bool> WaitForRunning => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN:WAIT");
        /// <inheritdoc/>
        public Func<bool> HasClockLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CLOS");
        /// <inheritdoc/>
        public Func<bool> HasOverload => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:OVER");
        /// <inheritdoc/>
        public Func<bool> HasDataLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:DLOS");
        /// <inheritdoc/>
        public Func<bool> HasSyncLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SLOS");
        /// <inheritdoc/>
        public Func<bool> HasSymbolAlignmentLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SAL");
        /// <inheritdoc/>
        public Func<bool> HasError => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:ERR");
        /// <inheritdoc/>
        public Func<bool> IsCdrUnlocked => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CDR:ULOC");

        /// <inheritdoc/>
        public IInstrumentParameter<bool> GlobalJitterState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:GLOB:STAT", false);
        /// <inheritdoc/>
        public IInstrumentParameter<bool> GlobalOutputState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:GLOB:STAT", false);
        /// <inheritdoc/>
        public IInstrumentParameter<bool> GlobalSscState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:SSCL:GLOB:STAT", false);

        /// <summary>
        /// ':DATA:SEQ:BRE'. Preemptively break sequence and jump to IDLE state.
        /// </summary>
        public Action BreakSequence => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":DATA:SEQ:BRE");
    }

    /// <summary>
    /// System trigger out channel.
    /// </summary>
    internal class M8000TrigOutScpiChannel : M8000ScpiWrapperGroup, IAmplifierScpiChannel
    {
        /// <inheritdoc/>
        public M8000TrigOutScpiChannel(VFAgM8000 system, string identifier) : base(system, identifier)
        {
        }

        /// <inheritdoc/>
        public IInstrumentParameter<bool> OutputState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:STAT", false);
        /// <inheritdoc/>
        public IInstrumentParameter<M8000CouplingE> OutputCoupling => new ScpiParameterWithIdentifier<M8000CouplingE>(System, Identifier, ":OUTP:COUP", M8000CouplingE.DC);
        /// <inheritdoc/>
        public IInstrumentParameter<M8000TerminationModelE> TerminationModel => new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":OUTP:TCON", M8000TerminationModelE.BALanced);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<double> TerminationVoltage => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:TVOL", 0d, 0d, 0d);
        /// <inheritdoc/>
        public IInstrumentParameter<M8000PolarityE> OutputPolarity => new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":OUTP:POL", M8000PolarityE.NORMal);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<double> Amplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:AMPL", 0d, 0d, 0d);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<double> Offset => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:OFFS", 0d, 0d, 0d);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<double> High => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:HIGH", 0d, 0d, 0d);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<double> Low => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:LOW", 0d, 0d, 0d);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<double> OutputTriggerDelay => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:PULS:DEL", 0d, 0d, 0d);
        /// <inheritdoc/>
        public IInstrumentParameterWithRange<int> OutputTriggerDivider => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:TRIG:DIV", 0, 0, 0);
        /// <inheritdoc/>
        public IInstrumentParameter<M8000OutTrigModeE> OutputTriggerMode => new ScpiParameterWithIdentifier<M8000OutTrigModeE>(System, Identifier, ":OUTP:TRIG:MODE", M8000OutTrigModeE.CLOCk);
    }

    /// <summary>
    /// Clock generator channel.
    /// </summary>
    public class M8041AClkGenScpiChannel : M8000ClkGenScpiChannel
    {
        /// <inheritdoc/>
        public M8041AClkGenScpiChannel(VFAgM8000 system, string identifier) : base(system, identifier)
        {
        }
    }
}
