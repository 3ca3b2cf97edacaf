/*
 * Maps SCPI command strings onto typed parameter and query objects, with one wrapper class for
 * each kind of channel or module in a VFAgM8000 system. Each class is built with the owning system
 * and an identifier string, and passes both to its base M8000ScpiWrapperGroup. Every command
 * object it creates receives them again alongside its command text. All properties are
 * expression-bodied, so each read constructs a fresh parameter or query object and nothing is
 * cached in these classes. Settable values use ScpiParameterWithIdentifier or its range-carrying
 * variant, while status checks hand back Func<bool> delegates that the caller must invoke.
 */
using System;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Smallest wrapper here, exposing only a range-capable double parameter bound to ":SOUR:DRAT"
    /// for whatever the identifier names.
    /// </summary>
    public class M8062AClkGenScpiChannel : M8000ScpiWrapperGroup
    {
        /// <summary>
        /// The constructor only forwards its arguments to the base, and the property below reads
        /// them back as System and Identifier.
        /// </summary>
        public M8062AClkGenScpiChannel(VFAgM8000 system, string identifier): base(system,identifier) { }

        //Active commands
        public IInstrumentParameterWithRange<double> DataRate => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:DRAT", 0, 0, 0);
    }

    public partial class M8054AScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IAmplifierScpiChannel, IMultitoneSinusoidalInterferenceScpiChannel
    {
        /// <summary>
        /// Forwards system and identifier to the base. Every status query and parameter below
        /// reuses that one identifier, so all of them address the same target.
        /// </summary>
        public M8054AScpiChannel(VFAgM8000 system, string identifier): base(system, identifier) { }

        //Status commands
        public Func<bool> IsRunning => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:RUN");

        /// <summary>
        /// Returns a Func&lt;bool&gt; built by ScpiQueryWithIdentifier.GetInstance, as IsRunning
        /// does. The only difference is the ":WAIT" suffix on the command, and a result is obtained
        /// only by invoking the returned delegate.
        /// </summary>
        public Func<bool> WaitForRunning => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:RUN:WAIT");

        /// <summary>
        /// Each read of this property calls GetInstance again, so callers that poll repeatedly can
        /// hold on to one delegate instead of rereading the property.
        /// </summary>
        public Func<bool> HasClockLoss => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:CLOS");

        /// <summary>
        /// Overload status is queried with the same pattern as the other status members: identifier
        /// plus a fixed ":STAT:INST" command, typed as bool.
        /// </summary>
        public Func<bool> HasOverload => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:OVER");

        //Signal commands
        public IInstrumentParameter<M8000MultiChannelCouplingE> ChannelCoupling => 
            new ScpiParameterWithIdentifier<M8000MultiChannelCouplingE>(System, Identifier, ":SOUR:MEM:CONF:COUP", M8000MultiChannelCouplingE.ONET);

        //Output commands
        //Source output
        public IInstrumentParameter<bool> OutputState => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:STAT", false);

        /// <summary>
        /// Coupling, polarity and termination model all follow one pattern. The generic type
        /// argument fixes which enum the value is handled as, and the trailing argument is a value
        /// of that same enum.
        /// </summary>
        public IInstrumentParameter<M8000CouplingE> OutputCoupling => new ScpiParameterWithIdentifier<M8000CouplingE>(System, Identifier, ":OUTP:COUP", M8000CouplingE.DC);

        /// <summary>
        /// Polarity uses M8000PolarityE with NORMal as its trailing value.
        /// </summary>
        public IInstrumentParameter<M8000PolarityE> OutputPolarity => new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":OUTP:POL", M8000PolarityE.NORMal);

        /// <summary>
        /// Termination model is typed as M8000TerminationModelE with BALanced passed as its
        /// trailing value; TerminationVoltage below is the numeric counterpart.
        /// </summary>
        public IInstrumentParameter<M8000TerminationModelE> TerminationModel => new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":OUTP:TCON", M8000TerminationModelE.BALanced);

        /// <summary>
        /// Range parameters take three trailing values of the parameter's type after the command
        /// string; here all three are 0. Amplitude below differs only in passing 1 as the last of
        /// them.
        /// </summary>
        public IInstrumentParameterWithRange<double> TerminationVoltage => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:TVOL", 0, 0, 0);

        //Amplitude/level commands
        public IInstrumentParameterWithRange<double> Amplitude =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT", 0, 0, 1);

        /// <summary>
        /// Offset, High and Low share the ":SOUR:VOLT" prefix with Amplitude but are independent
        /// objects. This class does nothing to keep the four consistent with each other.
        /// </summary>
        public IInstrumentParameterWithRange<double> Offset => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:OFFS", 0, 0, 0);

        /// <summary>
        /// High level, with the same all-zero trailing values as Offset.
        /// </summary>
        public IInstrumentParameterWithRange<double> High => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:HIGH", 0, 0, 0);

        /// <summary>
        /// Low level, built exactly like High apart from the command suffix.
        /// </summary>
        public IInstrumentParameterWithRange<double> Low => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:LOW", 0, 0, 0);

        /// <summary>
        /// Built with the range-carrying type, with false for all three trailing values, but
        /// exposed only as IInstrumentParameter&lt;bool&gt;, so callers see no range members.
        /// </summary>
        public IInstrumentParameter<bool> RandomInterferenceOutputState => 
            new ScpiParameterWithRangeAndIdentifier<bool>(System, Identifier, ":SOUR:INT:RAND:STAT", false, false, false);

        /// <summary>
        /// The random interference mode is an InterferenceMode enum parameter, with OFF passed as
        /// its trailing value.
        /// </summary>
        public IInstrumentParameter<InterferenceMode> RandomInterferenceMode => 
            new ScpiParameterWithIdentifier<InterferenceMode>(System, Identifier, ":SOUR:INT:RAND:MODE", InterferenceMode.OFF);

        /// <summary>
        /// The existing comment under this property gives the command's full syntax; only the
        /// abbreviated form ":SOUR:INT:RAND:AMPL" is sent through this object.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomInterferenceAmplitude => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:AMPL", 0, 0, 0);
        //[:SOURce]:INTerference:RANDom:AMPLitude {<value>|MINimum|MAXimum}

        public IInstrumentParameterWithRange<double> RandomInterferenceHighestFrequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:HFR", 0, 0, 0);

        /// <summary>
        /// The lowest and highest frequency bounds are separate parameters, and this class does not
        /// check that the lowest stays below the highest.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomInterferenceLowestFrequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:LFR", 0, 0, 0);

        /// <summary>
        /// The crest factor value is kept apart from its unit, which is set through
        /// RandomInterferenceCrestFactorUnit below.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomInterferenceCrestFactor => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:CRES", 0, 0, 0);
        
        /// <summary>
        /// The unit is an M8000CrestFactorUnitE enum with LIN as its trailing value.
        /// </summary>
        public IInstrumentParameter<M8000CrestFactorUnitE> RandomInterferenceCrestFactorUnit => 
            new ScpiParameterWithIdentifier<M8000CrestFactorUnitE>(System, Identifier, ":SOUR:INT:RAND:CRES:UNIT", M8000CrestFactorUnitE.LIN);

        //Sinetone interference

        public IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:FREQ", 0, 0, 0);

        /// <summary>
        /// Uses the ":SOUR:VOLT:CFAM" prefix rather than the ":SOUR:INT:SIN" prefix of its
        /// neighbours, although it sits among the sine-tone members.
        /// </summary>
        public IInstrumentParameterWithRange<double> MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:CFAM", 0, 0, 0);

        /// <summary>
        /// Tone 1 and tone 2 members differ only in the numeric suffix on each command: STAT, TON,
        /// TFR, AMPL and PHAS followed by 1 or 2.
        /// </summary>
        public IInstrumentParameter<bool> SinusoidalInterferenceOutputState1 => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:SIN:STAT1", false);

        /// <summary>
        /// Tone 1 mode uses the plain ScpiParameterWithIdentifier type with OFF as its trailing
        /// value.
        /// </summary>
        public IInstrumentParameter<InterferenceMode> SinusoidalInterferenceMode1 => 
            new ScpiParameterWithIdentifier<InterferenceMode>(System, Identifier, ":SOUR:INT:SIN:TON1", InterferenceMode.OFF);

        /// <summary>
        /// Per-tone frequency, distinct from the shared SinusoidalInterferenceFrequency above.
        /// </summary>
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency1 => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:TFR1", 0, 0, 0);

        /// <summary>
        /// Like Amplitude, this passes 1 as the last trailing value where most range parameters
        /// here pass 0.
        /// </summary>
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceAmplitude1 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:AMPL1", 0, 0, 1);

        /// <summary>
        /// Phase of tone 1, with all-zero trailing values.
        /// </summary>
        public IInstrumentParameterWithRange<double> SinusoidalInterferencePhase1 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:PHAS1", 0, 0, 0);

        /// <summary>
        /// State of tone 2, built like tone 1's with the suffix changed to 2.
        /// </summary>
        public IInstrumentParameter<bool> SinusoidalInterferenceOutputState2 => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:SIN:STAT2", false);

        /// <summary>
        /// Unlike tone 1's mode, this one is built with the range-carrying type using OFF for all
        /// three trailing values. It is still exposed only as
        /// IInstrumentParameter&lt;InterferenceMode&gt;.
        /// </summary>
        public IInstrumentParameter<InterferenceMode> SinusoidalInterferenceMode2 => 
            new ScpiParameterWithRangeAndIdentifier<InterferenceMode>(System, Identifier, ":SOUR:INT:SIN:TON2", InterferenceMode.OFF, InterferenceMode.OFF, InterferenceMode.OFF);

        /// <summary>
        /// Tone 2 frequency, command suffix TFR2.
        /// </summary>
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency2 => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:TFR2", 0, 0, 0);

        /// <summary>
        /// Tone 2 amplitude, again with 1 as the last trailing value.
        /// </summary>
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceAmplitude2 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:AMPL2", 0, 0, 1);

        /// <summary>
        /// Tone 2 phase, closing this channel's sine-tone set.
        /// </summary>
        public IInstrumentParameterWithRange<double> SinusoidalInterferencePhase2 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:PHAS2", 0, 0, 0);
    }

    /// <summary>
    /// Internal module wrapper that only code in the same assembly can see or construct, unlike the
    /// public channel classes. It holds just the memory configuration command.
    /// </summary>
    internal class M8054AScpiModule : M8000ScpiWrapperGroup
    {
        /// <summary>
        /// The constructor is internal as well, so outside callers cannot create module wrappers
        /// directly.
        /// </summary>
        internal M8054AScpiModule(VFAgM8000 system, string identifier): base(system, identifier) { }
    
        //Signal commands
        public IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration => 
            new ScpiParameterWithIdentifier<M8000MemoryConfigurationE>(System, Identifier, ":SOUR:MEM:CONF", M8000MemoryConfigurationE.SINGle);
    }

    public partial class M8194AScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IAmplifierScpiChannel, IMultitoneSinusoidalInterferenceScpiChannel
    {
        /// <summary>
        /// Repeats the M8054A channel's status, output, level and interference members with
        /// identical command strings. It adds pulse timing, jitter, embedding and de-embedding
        /// commands.
        /// </summary>
        public M8194AScpiChannel(VFAgM8000 system, string identifier): base(system, identifier) { }

        //Status commands
        public Func<bool> IsRunning => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:RUN");

        /// <summary>
        /// Same wait query as in the M8054A channel, building a new delegate on each read.
        /// </summary>
        public Func<bool> WaitForRunning => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:RUN:WAIT");

        /// <summary>
        /// Clock-loss status is read through a bool delegate under ":STAT:INST".
        /// </summary>
        public Func<bool> HasClockLoss => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:CLOS");

        /// <summary>
        /// Overload status is read through a bool delegate under ":STAT:INST".
        /// </summary>
        public Func<bool> HasOverload => ScpiQueryWithIdentifier.GetInstance<bool>(this.System, Identifier, ":STAT:INST:OVER");

        //Signal commands
        public IInstrumentParameter<M8000MultiChannelCouplingE> ChannelCoupling => 
            new ScpiParameterWithIdentifier<M8000MultiChannelCouplingE>(System, Identifier, ":SOUR:MEM:CONF:COUP", M8000MultiChannelCouplingE.ONET);

        //Output commands
        //Source output
        public IInstrumentParameter<bool> OutputState => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:STAT", false);

        /// <summary>
        /// The output enum parameters match the M8054A channel's, including their trailing values.
        /// </summary>
        public IInstrumentParameter<M8000CouplingE> OutputCoupling => new ScpiParameterWithIdentifier<M8000CouplingE>(System, Identifier, ":OUTP:COUP", M8000CouplingE.DC);

        /// <summary>
        /// Polarity passes NORMal as its trailing value.
        /// </summary>
        public IInstrumentParameter<M8000PolarityE> OutputPolarity => new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":OUTP:POL", M8000PolarityE.NORMal);

        /// <summary>
        /// Termination model passes BALanced as its trailing value.
        /// </summary>
        public IInstrumentParameter<M8000TerminationModelE> TerminationModel => new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":OUTP:TCON", M8000TerminationModelE.BALanced);

        /// <summary>
        /// Termination voltage is a double range parameter with all-zero trailing values.
        /// </summary>
        public IInstrumentParameterWithRange<double> TerminationVoltage => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:TVOL", 0, 0, 0);

        //VOLTage commands - Amplitude/level
        public IInstrumentParameterWithRange<double> Amplitude =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT", 0, 0, 1);

        /// <summary>
        /// Offset is one of the ":SOUR:VOLT" family, which this class keeps as independent objects.
        /// </summary>
        public IInstrumentParameterWithRange<double> Offset => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:OFFS", 0, 0, 0);

        /// <summary>
        /// High level command suffix HIGH.
        /// </summary>
        public IInstrumentParameterWithRange<double> High => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:HIGH", 0, 0, 0);

        /// <summary>
        /// Low level command suffix LOW.
        /// </summary>
        public IInstrumentParameterWithRange<double> Low => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:LOW", 0, 0, 0);

        /// <summary>
        /// TransitionTime and Delay use the ":SOUR:PULS" prefix, which appears only in this class.
        /// </summary>
        public IInstrumentParameterWithRange<double> TransitionTime => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:PULS:TRAN", 0, 0, 0);

        /// <summary>
        /// Delay has all-zero trailing values, like TransitionTime.
        /// </summary>
        public IInstrumentParameterWithRange<double> Delay => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:PULS:DEL", 0, 0, 0);

        //Jitter
        public IInstrumentParameter<M8000JitterUnitE> JitterUnit => 
            new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:HFR:UNIT", M8000JitterUnitE.UINTerval);

        /// <summary>
        /// Each periodic jitter component gets a state, an amplitude and a frequency parameter
        /// under ":SOUR:JITT:HFR:PER1" or "PER2". The unit chosen through JitterUnit is a separate
        /// parameter.
        /// </summary>
        public IInstrumentParameter<bool> PeriodicJitter1State => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER1:STAT", false);

        /// <summary>
        /// Component 1 amplitude, a double range parameter.
        /// </summary>
        public IInstrumentParameterWithRange<double> PeriodicJitter1Amplitude => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:AMPL", 0, 0, 0);

        /// <summary>
        /// Component 1 frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> PeriodicJitter1Frequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:FREQ", 0, 0, 0);

        /// <summary>
        /// Component 2 uses the same three commands with the PER2 suffix.
        /// </summary>
        public IInstrumentParameter<bool> PeriodicJitter2State => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER2:STAT", false);

        /// <summary>
        /// Component 2 amplitude.
        /// </summary>
        public IInstrumentParameterWithRange<double> PeriodicJitter2Amplitude => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:AMPL", 0, 0, 0);

        /// <summary>
        /// Component 2 frequency.
        /// </summary>
        public IInstrumentParameterWithRange<double> PeriodicJitter2Frequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:FREQ", 0, 0, 0);

        /// <summary>
        /// Random jitter has its own state and amplitude, plus two filter values below.
        /// </summary>
        public IInstrumentParameter<bool> RandomJitterState => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:RAND:STAT", false);

        /// <summary>
        /// Random jitter amplitude, with all-zero trailing values.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomJitterAmplitude => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:RAND:AMPL", 0, 0, 0);

        /// <summary>
        /// The low-pass and high-pass filter values are separate parameters ending in ":VAL", and
        /// this class does not relate them to each other.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomJitterLowPassFilter => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:LPAS:VAL", 0, 0, 0);

        /// <summary>
        /// High-pass counterpart of the filter value above.
        /// </summary>
        public IInstrumentParameterWithRange<double> RandomJitterHighPassFilter => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:HPAS:VAL", 0, 0, 0);

        //Embedding
        public IInstrumentParameter<bool> EmbeddingState => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:EMB:SPAR:STAT", false);

        /// <summary>
        /// The embedding and de-embedding profiles are the only string-typed parameters here, and
        /// they pass null as their trailing value.
        /// </summary>
        public IInstrumentParameter<string> EmbeddingProfile => 
            new ScpiParameterWithIdentifier<string>(System, Identifier, ":OUTP:EMB:SPAR:PROF", null);

        /// <summary>
        /// Port numbers are the only int-typed range parameters in the file, with all-zero trailing
        /// values.
        /// </summary>
        public IInstrumentParameterWithRange<int> EmbeddingInputPort => 
            new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:EMB:SPAR:IPOR", 0, 0, 0);

        /// <summary>
        /// The output port is built exactly like the input port, with suffix OPOR.
        /// </summary>
        public IInstrumentParameterWithRange<int> EmbeddingOutputPort => 
            new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:EMB:SPAR:OPOR", 0, 0, 0);

        //De-Embedding
        public IInstrumentParameter<bool> DeEmbeddingStandardCable => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, "OUTP:DEMB:SCAB:STAT", false);

        /// <summary>
        /// De-embedding mirrors embedding, with DEMB in place of EMB in each ":OUTP" command.
        /// </summary>
        public IInstrumentParameter<bool> DeEmbeddingState =>
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:DEMB:SPAR:STAT", false);

        /// <summary>
        /// De-embedding profile name, a string parameter with a null trailing value.
        /// </summary>
        public IInstrumentParameter<string> DeEmbeddingProfile => 
            new ScpiParameterWithIdentifier<string>(System, Identifier, ":OUTP:DEMB:SPAR:PROF", null);

        /// <summary>
        /// De-embedding input port.
        /// </summary>
        public IInstrumentParameterWithRange<int> DeEmbeddingInputPort => 
            new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:DEMB:SPAR:IPOR", 0, 0, 0);

        /// <summary>
        /// De-embedding output port.
        /// </summary>
        public IInstrumentParameterWithRange<int> DeEmbeddingOutputPort => 
            new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:DEMB:SPAR:OPOR", 0, 0, 0);

        //Interference
        public IInstrumentParameter<bool> RandomInterferenceOutputState => 
            new ScpiParameterWithRangeAndIdentifier<bool>(System, Identifier, ":SOUR:INT:RAND:STAT", false, false, false);

        /// <summary>
        /// The interference members from here to the end match the M8054A channel's command
        /// strings. The one exception is SinusoidalInterferenceMode2, which here uses the plain,
        /// non-range type.
        /// </summary>
        public IInstrumentParameter<InterferenceMode> RandomInterferenceMode => 
            new ScpiParameterWithIdentifier<InterferenceMode>(System, Identifier, ":SOUR:INT:RAND:MODE", InterferenceMode.OFF);

        //[:SOURce]:INTerference:RANDom:AMPLitude {<value>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> RandomInterferenceAmplitude => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:AMPL", 0, 0, 0);

        //[:SOURce]:INTerference:RANDom:HFRequency {<freq>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> RandomInterferenceHighestFrequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:HFR", 0, 0, 0);

        //[:SOURce]:INTerference:RANDom:LFRequency {<freq>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> RandomInterferenceLowestFrequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:LFR", 0, 0, 0);

        //[:SOURce]:INTerference:RANDom:CRESt {<value>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> RandomInterferenceCrestFactor => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:RAND:CRES", 0, 0, 0);
        
        //[:SOURce]:INTerference:RANDom:CRESt:UNIT {LINear|DBC}
        public IInstrumentParameter<M8000CrestFactorUnitE> RandomInterferenceCrestFactorUnit => 
            new ScpiParameterWithIdentifier<M8000CrestFactorUnitE>(System, Identifier, ":SOUR:INT:RAND:CRES:UNIT", M8000CrestFactorUnitE.LIN);

        //Sinetone interference

        //[:SOURce]:INTerference:SINusoidal:FREQuency {<freq>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:FREQ", 0, 0, 0);

        /// <summary>
        /// The correction factor is shared with the M8054A channel under the same ":SOUR:VOLT:CFAM"
        /// command.
        /// </summary>
        public IInstrumentParameterWithRange<double> MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:CFAM", 0, 0, 0);

        //[:SOURce]:INTerference:SINusoidal:STATe1 <single_line>,<state>
        public IInstrumentParameter<bool> SinusoidalInterferenceOutputState1 => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:SIN:STAT1", false);

        //[:SOURce]:INTerference:SINusoidal:TONE1 {CW|UIM|TXER|CORR|LCAN} 
        public IInstrumentParameter<InterferenceMode> SinusoidalInterferenceMode1 => 
            new ScpiParameterWithIdentifier<InterferenceMode>(System, Identifier, ":SOUR:INT:SIN:TON1", InterferenceMode.OFF);

        //[:SOURce]:INTerference:SINusoidal:TFRequency1 {<val>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency1 => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:TFR1", 0, 0, 0);

        //[:SOURce]:INTerference:SINusoidal:AMPLitude1 {<val>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceAmplitude1 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:AMPL1", 0, 0, 1);

        //[:SOURce]:INTerference:SINusoidal:PHASe1 {<val>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferencePhase1 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:PHAS1", 0, 0, 0);

        //[:SOURce]:INTerference:SINusoidal:STATe2 <single_line>,<state>
        public IInstrumentParameter<bool> SinusoidalInterferenceOutputState2 => 
            new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:SIN:STAT2", false);

        //[:SOURce]:INTerference:SINusoidal:TONE2 {CW}
        public IInstrumentParameter<InterferenceMode> SinusoidalInterferenceMode2 =>
            new ScpiParameterWithIdentifier<InterferenceMode>(System, Identifier, ":SOUR:INT:SIN:TON2", InterferenceMode.OFF);

        //[:SOURce]:INTerference:SINusoidal:TFRequency2 {<val>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency2 => 
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:TFR2", 0, 0, 0);

        //[:SOURce]:INTerference:SINusoidal:AMPLitude2 {<val>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferenceAmplitude2 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:AMPL2", 0, 0, 1);

        //[:SOURce]:INTerference:SINusoidal:PHASe2 {<val>|MINimum|MAXimum}
        public IInstrumentParameterWithRange<double> SinusoidalInterferencePhase2 =>
            new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:SIN:PHAS2", 0, 0, 0);
    }
    /// <summary>
    /// Internal module wrapper with the same single member and command as M8054AScpiModule.
    /// </summary>
    internal class M8194AScpiModule : M8000ScpiWrapperGroup
    {
        /// <summary>
        /// The internal constructor limits creation to the same assembly.
        /// </summary>
        internal M8194AScpiModule(VFAgM8000 system, string identifier): base(system, identifier) { }
    
        //Signal commands
        public IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration => 
            new ScpiParameterWithIdentifier<M8000MemoryConfigurationE>(System, Identifier, ":SOUR:MEM:CONF", M8000MemoryConfigurationE.SINGle);
    }

    /// <summary>
    /// Third module wrapper, identical in shape to the other two. It is declared with slightly
    /// different spacing but has the same command and trailing value.
    /// </summary>
    internal class M8195AScpiModule : M8000ScpiWrapperGroup
    {
        /// <summary>
        /// The constructor forwards system and identifier unchanged to the base.
        /// </summary>
        internal M8195AScpiModule(VFAgM8000 system, string identifier) : base(system, identifier) { }

        /// <summary>
        /// Memory configuration is an M8000MemoryConfigurationE parameter with SINGle as its
        /// trailing value, created fresh on each read.
        /// </summary>
        public IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration =>
           new ScpiParameterWithIdentifier<M8000MemoryConfigurationE>(System, Identifier, ":SOUR:MEM:CONF", M8000MemoryConfigurationE.SINGle);
    }
}
