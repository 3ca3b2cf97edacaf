/*
 * Exposes one channel of an M8000 system as typed SCPI members, each pairing a command header with
 * the shared System connection and, for nearly all members, this channel's Identifier. A caller
 * reads or writes one setting, or runs one command, through the object or delegate a property
 * returns. Status-register members come straight from System, while the :STAT:INST queries are
 * tied to this channel by Identifier. Every property is expression-bodied, so this class keeps no
 * state of its own and builds its wrappers anew on each access. F2 jitter state is the one member
 * that throws instead of returning a wrapper.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Implements a long list of channel interfaces that are met by the properties below. System
	/// and Identifier, which nearly every member reads, are not declared here and are reached
	/// through M8000ScpiWrapperGroup or above.
	/// </summary>
	public class M8062AScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IInputSignalStateScpiChannel, IJitterScpiChannel, IRSscScpiChannel,
		ISRjScpiChannel, IAmplifierScpiChannel, IInterferenceAmplifierScpiChannel, IAdjustableTransitionTimeScpiChannel, IIsiScpiChannel, IDeEmphasisScpiChannel, IDeEmphasisPresetsScpiChannel,
		IAmplitudeRangeScpiChannel, IF2JitterScpiChannel, IDelayScpiChannel, IElectricalIdleScpiChannel, IErrorInsertionScpiChannel, IInputEqualizationPresetsScpiChannel, IComparatorScpiChannel,
		IComparatorSensitivityScpiChannel, IDataInScpiChannel
	{
		/// <summary>
		/// Passes the system and the channel identifier straight to the base class and does nothing
		/// else, so every command built later depends on these two values.
		/// </summary>
		public M8062AScpiChannel(VFAgM8000 system, string identifier)
			: base(system, identifier)
		{ }

		/// <summary>
		/// These five status members are forwarded from System with no Identifier. Every channel of
		/// one system therefore reads through the same System members, and they are not scoped to
		/// this channel.
		/// </summary>
		public IInstrumentParameter<double> EventStatusEnable => System.EventStatusEnable;
		public IInstrumentParameter<int> EventStatusRegister => System.EventStatusRegister;
		public Action OperationCompleteCommand => System.OperationCompleteCommand;
		public Func<bool> OperationComplete => System.OperationComplete;
		public IInstrumentParameter<int> StatusByte => System.StatusByte;
		/// <summary>
		/// Unlike the forwarded status members, the :STAT:INST queries go through GetInstance with
		/// this channel's Identifier. Each property returns a Func&lt;bool&gt;, so the boolean
		/// comes from invoking the delegate, not from reading the property.
		/// </summary>
		public Func<bool> IsRunning => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN");
		/// <summary>
		/// Uses its own header, :STAT:INST:RUN:WAIT, distinct from IsRunning's :STAT:INST:RUN. Keep
		/// both when editing, since callers may need either.
		/// </summary>
		public Func<bool> WaitForRunning => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN:WAIT");
		public Func<bool> HasClockLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CLOS");
		public Func<bool> HasOverload => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:OVER");
		public Func<bool> HasDataLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:DLOS");
		public Func<bool> HasSyncLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SLOS");
		public Func<bool> HasSymbolAlignmentLoss => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SAL");
		public Func<bool> HasError => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:ERR");
		/// <summary>
		/// Follows the same pattern as the other loss and error flags, one level deeper under
		/// :STAT:INST:CDR.
		/// </summary>
		public Func<bool> IsCdrUnlocked => ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CDR:ULOC");

		/// <summary>
		/// Each `new` runs on every property read, so two reads yield two separate wrapper objects;
		/// hold the returned object to reuse it. The last constructor argument tracks the type:
		/// false for bools, a named enum member for enums, and null for strings and structured
		/// results.
		/// </summary>
		public IInstrumentParameter<bool> OutputState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:STAT", false);
		public IInstrumentParameter<M8000CouplingE> OutputCoupling => new ScpiParameterWithIdentifier<M8000CouplingE>(System, Identifier, ":OUTP:COUP", M8000CouplingE.DC);
		public IInstrumentParameter<M8000TerminationModelE> TerminationModel => new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":OUTP:TCON", M8000TerminationModelE.BALanced);
		/// <summary>
		/// Range-aware wrappers take three trailing values after the header. Among numeric members
		/// only Amplitude, RandomJitterAmplitude and the four ISI frequency and insertion-loss
		/// members pass anything other than 0, 0, 0.
		/// </summary>
		public IInstrumentParameterWithRange<double> TerminationVoltage => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:TVOL", 0, 0, 0);
		public IInstrumentParameter<M8000PolarityE> OutputPolarity => new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":OUTP:POL", M8000PolarityE.NORMal);
		/// <summary>
		/// Passes 1.2 as its third trailing value, the only non-zero value among the output voltage
		/// members (amplitude, offset, high, low).
		/// </summary>
		public IInstrumentParameterWithRange<double> Amplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:AMPL", 0, 0, 1.2);
		public IInstrumentParameterWithRange<double> Offset => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:OFFS", 0, 0, 0);
		public IInstrumentParameterWithRange<double> High => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:HIGH", 0, 0, 0);
		public IInstrumentParameterWithRange<double> Low => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:LOW", 0, 0, 0);
		public IInstrumentParameter<bool> AmplitudeAutoRange => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:VOLT:RANG:AUTO", false);
		/// <summary>
		/// The cast (M8000InstrumentDataOutAmpRangeE)0 picks whichever enum member has the numeric
		/// value 0, or an unnamed value if none does. Renumbering that enum silently changes what
		/// is passed here.
		/// </summary>
		public IInstrumentParameter<M8000InstrumentDataOutAmpRangeE> AmplitudeRange => new ScpiParameterWithIdentifier<M8000InstrumentDataOutAmpRangeE>(System, Identifier, ":SOUR:VOLT:RANG", (M8000InstrumentDataOutAmpRangeE)0);
		public IInstrumentParameterWithRange<double> CrossoverPoint => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DATA:XOV", 0, 0, 0);
		/// <summary>
		/// An enum-typed range parameter whose three trailing values are all the same member,
		/// STEep.
		/// </summary>
		public IInstrumentParameterWithRange<M8000TransitionTimeE> TransitionTime => new ScpiParameterWithRangeAndIdentifier<M8000TransitionTimeE>(System, Identifier, ":SOUR:PULS:TRAN:FIX", M8000TransitionTimeE.STEep, M8000TransitionTimeE.STEep, M8000TransitionTimeE.STEep);
		/// <summary>
		/// Always false, which tells callers not to touch F2JitterState on this channel.
		/// </summary>
		public bool CanSetF2JitterState => false;
		/// <summary>
		/// Reading this property throws NotSupportedException every time, so code that walks all
		/// parameters must check CanSetF2JitterState first. F2JitterAmplitude below is still an
		/// ordinary parameter.
		/// </summary>
		public IInstrumentParameter<bool> F2JitterState => throw new NotSupportedException();
		public IInstrumentParameterWithRange<double> F2JitterAmplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DATA:F2J", 0, 0, 0);
		/// <summary>
		/// The low-frequency branch (:SOUR:JITT:LFR) has its own unit parameter, separate from
		/// HighFrequencyJitterUnit on the :HFR branch.
		/// </summary>
		public IInstrumentParameter<M8000JitterUnitE> LowFrequencyJitterUnit => new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:LFR:UNIT", M8000JitterUnitE.UINTerval);
		public IInstrumentParameter<bool> LowFrequencyPeriodicJitter1State => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:PER:STAT", false);
		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Amplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER:AMPL", 0, 0, 0);
		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Frequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER:FREQ", 0, 0, 0);
		public IInstrumentParameter<bool> LowFrequencyPeriodicJitter2State => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:PER2:STAT", false);
		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Amplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER2:AMPL", 0, 0, 0);
		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Frequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER2:FREQ", 0, 0, 0);
		/// <summary>
		/// The RSsc members sit under the low-frequency jitter subtree, beside the two periodic
		/// jitter tones.
		/// </summary>
		public IInstrumentParameter<bool> RSscState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:RSSC:STAT", false);
		/// <summary>
		/// Built as a range-aware wrapper but declared as the plain parameter interface, so callers
		/// get no range members through this property without a cast. RSscFrequency is the same.
		/// </summary>
		public IInstrumentParameter<double> RSscAmplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:RSSC:AMPL", 0, 0, 0);
		public IInstrumentParameter<double> RSscFrequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:RSSC:FREQ", 0, 0, 0);
		public IInstrumentParameter<M8000JitterUnitE> HighFrequencyJitterUnit => new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:HFR:UNIT", M8000JitterUnitE.UINTerval);
		public IInstrumentParameter<bool> HighFrequencyPeriodicJitter1State => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER1:STAT", false);
		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Amplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:AMPL", 0, 0, 0);
		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Frequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:FREQ", 0, 0, 0);
		public IInstrumentParameter<bool> HighFrequencyPeriodicJitter2State => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER2:STAT", false);
		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Amplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:AMPL", 0, 0, 0);
		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Frequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:FREQ", 0, 0, 0);
		/// <summary>
		/// Bounded uncorrelated jitter is configured by state, amplitude and frequency plus three
		/// enum settings (PRBS polynomial, data rate, filter), all under :SOUR:JITT:HFR:BUNC.
		/// </summary>
		public IInstrumentParameter<bool> BoundedUncorrelatedJitterState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:BUNC:STAT", false);
		public IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterAmplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:BUNC:AMPL", 0, 0, 0);
		public IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterFrequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:BUNC:FREQ", 0, 0, 0);
		public IInstrumentParameter<M8000BUJPrbsTypeE> BoundedUncorrelatedJitterPolynom => new ScpiParameterWithIdentifier<M8000BUJPrbsTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:PRBS", M8000BUJPrbsTypeE.PRBS7);
		public IInstrumentParameter<M8000BUJPRBSDataRateTypeE> BoundedUncorrelatedJitterPrbsDataRate => new ScpiParameterWithIdentifier<M8000BUJPRBSDataRateTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:DRAT", M8000BUJPRBSDataRateTypeE.RATE625);
		public IInstrumentParameter<M8000BUJFilterTypeE> BoundedUncorrelatedJitterFilter => new ScpiParameterWithIdentifier<M8000BUJFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:FILT", M8000BUJFilterTypeE.LP50);
		public IInstrumentParameter<bool> RandomJitterState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:RAND:STAT", false);
		/// <summary>
		/// Its third trailing value is 0.0783, unlike the zero triples of the other jitter
		/// amplitudes.
		/// </summary>
		public IInstrumentParameterWithRange<double> RandomJitterAmplitude => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:RAND:AMPL", 0, 0, 0.0783);
		/// <summary>
		/// Another enum range parameter whose three trailing values are all the same member, OFF.
		/// The high-pass filter on the next line is a plain parameter.
		/// </summary>
		public IInstrumentParameterWithRange<M8000RjLowPassFilterTypeE> RandomJitterLowPassFilter => new ScpiParameterWithRangeAndIdentifier<M8000RjLowPassFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:LPAS", M8000RjLowPassFilterTypeE.OFF, M8000RjLowPassFilterTypeE.OFF, M8000RjLowPassFilterTypeE.OFF);
		public IInstrumentParameter<M8000RjHighPassFilterTypeE> RandomJitterHighPassFilter => new ScpiParameterWithIdentifier<M8000RjHighPassFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:HPAS", M8000RjHighPassFilterTypeE.OFF);
		/// <summary>
		/// The SRj state header is :SOUR:JITT:HFR:SPEC itself. Its two amplitudes and the low-pass
		/// filter state are children of that node.
		/// </summary>
		public IInstrumentParameter<bool> SRjState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:SPEC", false);
		public IInstrumentParameterWithRange<double> SRjAmplitude1 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:SPEC:AMPL1", 0, 0, 0);
		public IInstrumentParameterWithRange<double> SRjAmplitude2 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:SPEC:AMPL2", 0, 0, 0);
		public IInstrumentParameter<bool> SRjLowPassFilterState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:SPEC:FILT:LPAS:STAT", false);
		public IInstrumentParameter<bool> ExternalitterState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:EXT:STAT", false);
		/// <summary>
		/// The jitter sweep members share the :SOUR:JITT:SWE prefix. Steps is int-typed and the
		/// data file is a string with null as its last argument.
		/// </summary>
		public IInstrumentParameter<bool> JitterSweepState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:SWE:STAT", false);
		public IInstrumentParameterWithRange<double> JitterSweepTime => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:TIME", 0, 0, 0);
		public IInstrumentParameterWithRange<int> JitterSweepSteps => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":SOUR:JITT:SWE:STEP", 0, 0, 0);
		public IInstrumentParameter<M8000JitterSweepAmplitudeModeE> JitterSweepLevelMode => new ScpiParameterWithIdentifier<M8000JitterSweepAmplitudeModeE>(System, Identifier, ":SOUR:JITT:SWE:AMPL:MODE", M8000JitterSweepAmplitudeModeE.CONStant);
		public IInstrumentParameterWithRange<double> JitterSweepLevel => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:AMPL", 0, 0, 0);
		public IInstrumentParameterWithRange<double> JitterSweepStartFrequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:FREQ:STAR", 0, 0, 0);
		public IInstrumentParameterWithRange<double> JitterSweepStopFrequency => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:FREQ:STOP", 0, 0, 0);
		public IInstrumentParameter<string> JitterSweepDataFile => new ScpiParameterWithIdentifier<string>(System, Identifier, ":SOUR:JITT:SWE:DATA:FILE", null);
		public IInstrumentParameter<M8000JitterSweepDistanceE> JitterSweepDistance => new ScpiParameterWithIdentifier<M8000JitterSweepDistanceE>(System, Identifier, ":SOUR:JITT:SWE:STEP:DIST", M8000JitterSweepDistanceE.EQUidistant);
		public IInstrumentParameter<bool> ErrorInsertionState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:EINS:STAT", false);
		public IInstrumentParameter<M8000ErrorAddRatio> ErrorInsertionRatio => new ScpiParameterWithIdentifier<M8000ErrorAddRatio>(System, Identifier, ":OUTP:EINS:RAT", M8000ErrorAddRatio.RM1);
		/// <summary>
		/// Returns an Action instead of a parameter. Each invocation of the delegate issues the
		/// one-shot :OUTP:EINS:ONCE command for this channel, independent of the
		/// ErrorInsertionState and ratio settings above.
		/// </summary>
		public Action InsertSingleBitError => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":OUTP:EINS:ONCE");
		public IInstrumentParameter<M8000ClkOutputDividerE> ClockOutputDivider => new ScpiParameterWithIdentifier<M8000ClkOutputDividerE>(System, Identifier, ":OUTP:DIV", M8000ClkOutputDividerE.DIV1);
		public IInstrumentParameterWithRange<double> Delay => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:PULS:DEL", 0, 0, 0);
		public IInstrumentParameter<bool> IsiState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:ISYM:STAT", false);
		public IInstrumentParameter<M8000IsiModeE> IsiMode => new ScpiParameterWithIdentifier<M8000IsiModeE>(System, Identifier, ":SOUR:INT:ISYM:MODE", M8000IsiModeE.PONE);
		/// <summary>
		/// Both ISI frequencies pass 0, 1e9 and 16e9 as their trailing values, and the two
		/// insertion losses below pass 0, -25 and 0.
		/// </summary>
		public IInstrumentParameterWithRange<double> IsiFrequency1 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:FREQ1", 0, 1e9, 16e9);
		public IInstrumentParameterWithRange<double> IsiFrequency2 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:FREQ2", 0, 1e9, 16e9);
		public IInstrumentParameterWithRange<double> IsiInsertionLoss1 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:ILOS1", 0, -25, 0);
		public IInstrumentParameterWithRange<double> IsiInsertionLoss2 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:ILOS2", 0, -25, 0);
		public IInstrumentParameter<M8000InstrumentIsiPresetE> IsiPreset => new ScpiParameterWithIdentifier<M8000InstrumentIsiPresetE>(System, Identifier, ":SOUR:INT:ISYM:PRES", M8000InstrumentIsiPresetE.CUSTom);
		/// <summary>
		/// Preset enable, the preset selector and the preset register are separate parameters from
		/// the manual pre- and post-cursor values that follow.
		/// </summary>
		public IInstrumentParameter<bool> DeEmphasisPresetEnable => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:DEEM:PRES:ENAB", false);
		public IInstrumentParameterWithRange<int> DeEmphasisPreset => new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:DEEM:SEL:PRES", 0, 0, 0);
		public IInstrumentParameter<M8000DeEmphasisUnitE> DeEmphasisUnit => new ScpiParameterWithIdentifier<M8000DeEmphasisUnitE>(System, Identifier, ":OUTP:DEEM:UNIT", M8000DeEmphasisUnitE.DB);
		public IInstrumentParameterWithRange<double> DeEmphasisPreCursor1 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:PREC1", 0, 0, 0);
		public IInstrumentParameterWithRange<double> DeEmphasisPreCursor2 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:PREC2", 0, 0, 0);
		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor1 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST1", 0, 0, 0);
		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor2 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST2", 0, 0, 0);
		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor3 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST3", 0, 0, 0);
		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor4 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST4", 0, 0, 0);
		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor5 => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST5", 0, 0, 0);
		/// <summary>
		/// Carries two type arguments, an int and a double array, with null as its last argument.
		/// It addresses :OUTP:DEEM:PRES, distinct from the :OUTP:DEEM:SEL:PRES selector above.
		/// </summary>
		public IInstrumentParameter<int, double[]> DeEmphasisPresetRegister => new ScpiParameterWithIdentifier<int, double[]>(System, Identifier, ":OUTP:DEEM:PRES", null);
		public IInstrumentParameter<bool> CommonModeInterferenceState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:CMOD:STAT", false);
		public IInstrumentParameterWithRange<double> CommonInterferenceGain => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:CMOD:GAIN", 0, 0, 0);
		public IInstrumentParameter<bool> DifferentialModeInterferenceState => new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:DMOD:STAT", false);
		public IInstrumentParameterWithRange<double> DifferentialModeInterferenceGain => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:DMOD:GAIN", 0, 0, 0);
		/// <summary>
		/// Electrical idle is an enum state, ElectricalIdleStateE, not a bool like the other on/off
		/// members.
		/// </summary>
		public IInstrumentParameter<ElectricalIdleStateE> ElectricalIdleState => new ScpiParameterWithIdentifier<ElectricalIdleStateE>(System, Identifier, ":OUTP:EIDL:STAT", ElectricalIdleStateE.OFF);
		/// <summary>
		/// From here the members use :INP, :FETCH, :DATA and :CLOC headers for the input and
		/// comparator side, still tied to this channel's Identifier.
		/// </summary>
		public IInstrumentParameterWithRange<double> InputSamplingEdgeDelay => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:DEL", 0, 0, 0);
		public IInstrumentParameter<M8000PolarityE> InputPolarity => new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":INP:POL", M8000PolarityE.NORMal);
		public IInstrumentParameter<M8000InputCompareModeE> InputCompareMode => new ScpiParameterWithIdentifier<M8000InputCompareModeE>(System, Identifier, ":INP:CMOD", M8000InputCompareModeE.SENormal);
		public IInstrumentParameter<M8000SensitivityE> InputSensitivity => new ScpiParameterWithIdentifier<M8000SensitivityE>(System, Identifier, ":INP:SENS", M8000SensitivityE.NORMal);
		/// <summary>
		/// Both :FETCH members return structured result types (ErrorRatios, Counters) with null as
		/// their last argument.
		/// </summary>
		public IInstrumentParameter<ErrorRatios> InstantaneousBitErrorRate => new ScpiParameterWithIdentifier<ErrorRatios>(System, Identifier, ":FETCH:IBER", null);
		public IInstrumentParameter<Counters> BitCounter => new ScpiParameterWithIdentifier<Counters>(System, Identifier, ":FETCH:BCO", null);
		/// <summary>
		/// Another command delegate: invoking it issues :DATA:SYNC:ONCE for this channel, apart
		/// from the SyncType, SyncMode and threshold parameters.
		/// </summary>
		public Action SynchronizeOnce => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":DATA:SYNC:ONCE");
		public IInstrumentParameter<M8000SyncTypeE> SyncType => new ScpiParameterWithIdentifier<M8000SyncTypeE>(System, Identifier, ":DATA:SYNC:TYPE", M8000SyncTypeE.AUTO);
		public IInstrumentParameterWithRange<double> SyncLossThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":DATA:SYNC:THR", 0, 0, 0);
		public IInstrumentParameter<M8000SyncModeE> SyncMode => new ScpiParameterWithIdentifier<M8000SyncModeE>(System, Identifier, ":DATA:SYNC:MODE", M8000SyncModeE.NORMal);
		/// <summary>
		/// Three alignment commands (full, voltage-centre, time-centre) and an abort, each returned
		/// as its own Action for this channel's Identifier.
		/// </summary>
		public Action AutoAlignFull => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:AUTO");
		public Action AutoAlignVoltage => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:ACEN");
		public Action AutoAlignTime => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:TCEN");
		public Action AutoAlignAbort => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:ABOR");
		public IInstrumentParameterWithRange<double> AlignmentBerThreshold => new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:ALIG:EYE:THR", 0, 0, 0);
		/// <summary>
		/// Built without Identifier, so the :DATA:PATT:PACK command is not scoped to this channel
		/// the way the other members are.
		/// </summary>
		public IInstrumentParameterWithRange<int> DataPackedBitsPerByte => new ScpiParameterWithRange<int>(System, ":DATA:PATT:PACK", 0, 0, 0);
		/// <summary>
		/// Uses ScpiParameter with four type arguments and no Identifier, so the pattern data
		/// command also goes to System without this channel's identifier.
		/// </summary>
		public IInstrumentParameter<string, int, int, byte[]> DataPattern => new ScpiParameter<string, int, int, byte[]>(System, ":DATA:PATT:IDAT", null);
		public IInstrumentParameter<M8000InputEqualizationE> InputEqualization => new ScpiParameterWithIdentifier<M8000InputEqualizationE>(System, Identifier, ":INP:EQU", M8000InputEqualizationE.OFF);
		/// <summary>
		/// The clock source is passed M8000ClockTypeE.CDR as its last argument, and OptimizeCdr
		/// below is a separate command under :INP:CDR.
		/// </summary>
		public IInstrumentParameter<M8000ClockTypeE> ClockSource => new ScpiParameterWithIdentifier<M8000ClockTypeE>(System, Identifier, ":CLOC:SOUR", M8000ClockTypeE.CDR);
		/// <summary>
		/// Invoking the returned Action issues :INP:CDR:JTF:OPT for this channel. Reading the
		/// property alone only obtains the delegate.
		/// </summary>
		public Action OptimizeCdr => ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:CDR:JTF:OPT");
	}
}
