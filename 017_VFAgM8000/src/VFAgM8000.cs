/*
 * Exposes one channel of a VFAgM8000 system as typed SCPI accessors. These cover output levels,
 * jitter injection, interference, ISI, de-emphasis, error insertion, the input comparator, sync,
 * eye alignment, pattern data and CDR. The status-register and operation-complete members forward
 * to the owning System, so all channels of that system hand out System's objects rather than their
 * own. Nearly every other member is built on demand from System, the channel's Identifier and a
 * colon-separated SCPI command path: parameters come back as new objects, one-shot commands as
 * Action delegates, and state flags as Func<bool> delegates. The class declares no fields, so
 * nothing is cached per channel. F2 jitter state is the exception to this pattern:
 * CanSetF2JitterState reports false and the F2JitterState getter throws.
 */
using System;
using TelbeRen.DormeDor;
using System.Windows.Forms;
using System.Timers;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// No explicit interface implementations appear, so every member of the listed interfaces is
	/// satisfied implicitly by a public member, either here or in M8000ScpiWrapperGroup. Renaming
	/// or retyping a public property here can therefore break one of these interface contracts even
	/// if nothing in this class refers to it.
	/// </summary>
	public class M8041AScpiChannel : M8000ScpiWrapperGroup, ISignalStateScpiChannel, IInputSignalStateScpiChannel, IJitterScpiChannel, IRSscScpiChannel, ISRjScpiChannel, IAmplifierScpiChannel, IInterferenceSourceScpiChannel, IAdjustableTransitionTimeScpiChannel, IIsiScpiChannel, IDeEmphasisScpiChannel, IDeEmphasisPresetsScpiChannel, IAmplitudeRangeScpiChannel, IF2JitterScpiChannel, IDelayScpiChannel, IErrorInsertionScpiChannel, IInputEqualizationPresetsScpiChannel, IComparatorScpiChannel, IComparatorSensitivityScpiChannel, IComparatorSquelchThresholdScpiChannel, IComparatorTerminatedScpiChannel, IDataInScpiChannel, IJitterSweepScpiChannel, ICdrCustomizableScpiChannel
	{
		/// <summary>
		/// Hands system and identifier unchanged to the base group. The properties read them back
		/// as System and Identifier, and every ...WithIdentifier query, command and parameter below
		/// receives this identifier together with its command path.
		/// </summary>
		public M8041AScpiChannel(VFAgM8000 system, string identifier)
			: base(system, identifier)
		{
		}

		/// <summary>
		/// Forwards to System instead of building a channel-scoped parameter, so reading this
		/// through any channel of the same system returns System's own member. StatusByte,
		/// EventStatusRegister and the two operation-complete members below follow the same
		/// forwarding rule.
		/// </summary>
		public IInstrumentParameter<double> EventStatusEnable
		{
			get
			{
				return base.System.EventStatusEnable;
			}
		}

		public IInstrumentParameter<int> EventStatusRegister
		{
			get
			{
				return base.System.EventStatusRegister;
			}
		}

		/// <summary>
		/// OperationCompleteCommand and OperationComplete are both obtained from System. One is an
		/// Action with no result and the other a Func&lt;bool&gt;, so the boolean is only available
		/// from the second delegate.
		/// </summary>
		public Action OperationCompleteCommand
		{
			get
			{
				return base.System.OperationCompleteCommand;
			}
		}

		public Func<bool> OperationComplete
		{
			get
			{
				return base.System.OperationComplete;
			}
		}

		public IInstrumentParameter<int> StatusByte
		{
			get
			{
				return base.System.StatusByte;
			}
		}

		/// <summary>
		/// Constant false, paired with F2JitterState below, which throws NotSupportedException when
		/// read. Code reaching this channel through IF2JitterScpiChannel should test this flag
		/// before touching F2JitterState. F2JitterAmplitude is still built normally.
		/// </summary>
		public bool CanSetF2JitterState
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Obtains a Func&lt;bool&gt; from ScpiQueryWithIdentifier.GetInstance, keyed by System,
		/// Identifier and a :STAT:INST path. The getter only hands back the delegate; the boolean
		/// comes from invoking it, so a caller that keeps the delegate can read the flag
		/// repeatedly.
		/// </summary>
		public Func<bool> IsRunning
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN");
			}
		}

		/// <summary>
		/// Same path as IsRunning with a :WAIT suffix and the same delegate shape, so from the
		/// caller's side the two differ only in the command text behind them.
		/// </summary>
		public Func<bool> WaitForRunning
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:RUN:WAIT");
			}
		}

		/// <summary>
		/// The loss, overload, error and CDR-unlock flags from here on follow the IsRunning pattern
		/// exactly. They differ only in the path suffix after :STAT:INST.
		/// </summary>
		public Func<bool> HasClockLoss
		{
			get
			{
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

		public Func<bool> HasDataLoss
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:DLOS");
			}
		}

		public Func<bool> HasSyncLoss
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SLOS");
			}
		}

		public Func<bool> HasSymbolAlignmentLoss
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:SAL");
			}
		}

		public Func<bool> HasError
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:ERR");
			}
		}

		public Func<bool> IsCdrUnlocked
		{
			get
			{
				return ScpiQueryWithIdentifier.GetInstance<bool>(System, Identifier, ":STAT:INST:CDR:ULOC");
			}
		}

		/// <summary>
		/// From here on, most properties call new on a parameter type each time they are read, so
		/// two reads yield two distinct objects. Hold on to the returned object if several
		/// operations are meant to go through one instance. The last constructor argument here is
		/// false; elsewhere it is an enum member, 0.0, 0 or null.
		/// </summary>
		public IInstrumentParameter<bool> OutputState
		{
			get
			{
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
				// Command paths such as :OUTP:TCON use SCPI short-form mnemonics. Enum members
				// like BALanced, NORMal and STEep follow the SCPI habit of upper-casing the
				// short-form part of a keyword.
				return new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":OUTP:TCON", M8000TerminationModelE.BALanced);
			}
		}

		public IInstrumentParameterWithRange<double> TerminationVoltage
		{
			get
			{
				// Range-capable parameters take three values after the command path. Here all
				// three are 0.0, the pattern shared by most range parameters in this class; the
				// few with nonzero entries stand out from it.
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

		public IInstrumentParameterWithRange<double> Amplitude
		{
			get
			{
				// The third trailing value is 1.2 instead of 0.0. Offset, High and Low below keep
				// all three trailing values at zero.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:AMPL", 0.0, 0.0, 1.2);
			}
		}

		public IInstrumentParameterWithRange<double> Offset
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:OFFS", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> High
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:HIGH", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> Low
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:VOLT:LOW", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<bool> AmplitudeAutoRange
		{
			get
			{
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:VOLT:RANG:AUTO", false);
			}
		}

		public IInstrumentParameter<M8000InstrumentDataOutAmpRangeE> AmplitudeRange
		{
			get
			{
				// Seeded with default(M8000InstrumentDataOutAmpRangeE), the enum value 0, which
				// need not be a named member. The other enum parameters in this class pass a named
				// member.
				return new ScpiParameterWithIdentifier<M8000InstrumentDataOutAmpRangeE>(System, Identifier, ":SOUR:VOLT:RANG", default(M8000InstrumentDataOutAmpRangeE));
			}
		}

		public IInstrumentParameterWithRange<double> CrossoverPoint
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DATA:XOV", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<M8000TransitionTimeE> TransitionTime
		{
			get
			{
				// Generic over an enum rather than double: STEep fills all three trailing slots.
				// The same ScpiParameterWithRangeAndIdentifier type therefore serves both numeric
				// and enum settings.
				return new ScpiParameterWithRangeAndIdentifier<M8000TransitionTimeE>(System, Identifier, ":SOUR:PULS:TRAN:FIX", M8000TransitionTimeE.STEep, M8000TransitionTimeE.STEep, M8000TransitionTimeE.STEep);
			}
		}

		public IInstrumentParameter<bool> F2JitterState
		{
			get
			{
				// Throws instead of returning a parameter, matching CanSetF2JitterState being
				// false. A caller that reads this without checking that flag gets
				// NotSupportedException at the property access itself.
				throw new NotSupportedException();
			}
		}

		public IInstrumentParameterWithRange<double> F2JitterAmplitude
		{
			get
			{
				// Built as an ordinary range parameter under :OUTP:DATA:F2J, even though the
				// matching state switch above throws.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DATA:F2J", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000JitterUnitE> LowFrequencyJitterUnit
		{
			get
			{
				// Low-frequency jitter members share the :SOUR:JITT:LFR prefix and have their own
				// unit parameter. HighFrequencyJitterUnit under :HFR is a separate member, so the
				// two branches' units are read and written independently.
				return new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:LFR:UNIT", M8000JitterUnitE.UINTerval);
			}
		}

		public IInstrumentParameter<bool> LowFrequencyPeriodicJitter1State
		{
			get
			{
				// Low-frequency periodic jitter has two independent sets, each with state,
				// amplitude and frequency. The first set's path uses bare PER and the second PER2,
				// while the high-frequency block below uses PER1 and PER2.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:PER:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Amplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER:AMPL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Frequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER:FREQ", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<bool> LowFrequencyPeriodicJitter2State
		{
			get
			{
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:PER2:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Amplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER2:AMPL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Frequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:LFR:PER2:FREQ", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<bool> RSscState
		{
			get
			{
				// RSsc members sit under the LFR branch. Amplitude and frequency are constructed
				// as range parameters but declared as plain IInstrumentParameter<double>, so
				// callers only see that narrower interface.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:LFR:RSSC:STAT", false);
			}
		}

		public IInstrumentParameter<double> RSscAmplitude
		{
			get
			{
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

		public IInstrumentParameter<M8000JitterUnitE> HighFrequencyJitterUnit
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000JitterUnitE>(System, Identifier, ":SOUR:JITT:HFR:UNIT", M8000JitterUnitE.UINTerval);
			}
		}

		public IInstrumentParameter<bool> HighFrequencyPeriodicJitter1State
		{
			get
			{
				// High-frequency jitter repeats the two-set periodic layout under :SOUR:JITT:HFR,
				// this time with PER1 and PER2 paths.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER1:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Amplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:AMPL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Frequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER1:FREQ", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<bool> HighFrequencyPeriodicJitter2State
		{
			get
			{
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:PER2:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Amplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:AMPL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Frequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:PER2:FREQ", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<bool> BoundedUncorrelatedJitterState
		{
			get
			{
				// Bounded uncorrelated jitter has state, amplitude and frequency plus three enum
				// settings below: polynomial seeded PRBS7, data rate seeded RATE625 and filter
				// seeded LP50. All three enum settings are plain parameters without range values.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:BUNC:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterAmplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:BUNC:AMPL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterFrequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:BUNC:FREQ", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000BUJPrbsTypeE> BoundedUncorrelatedJitterPolynom
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000BUJPrbsTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:PRBS", M8000BUJPrbsTypeE.PRBS7);
			}
		}

		public IInstrumentParameter<M8000BUJPRBSDataRateTypeE> BoundedUncorrelatedJitterPrbsDataRate
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000BUJPRBSDataRateTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:DRAT", M8000BUJPRBSDataRateTypeE.RATE625);
			}
		}

		public IInstrumentParameter<M8000BUJFilterTypeE> BoundedUncorrelatedJitterFilter
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000BUJFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:BUNC:FILT", M8000BUJFilterTypeE.LP50);
			}
		}

		public IInstrumentParameter<bool> RandomJitterState
		{
			get
			{
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:RAND:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> RandomJitterAmplitude
		{
			get
			{
				// One of the few range parameters with a nonzero third trailing value, 0.0787.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:RAND:AMPL", 0.0, 0.0, 0.0787);
			}
		}

		public IInstrumentParameterWithRange<M8000RjLowPassFilterTypeE> RandomJitterLowPassFilter
		{
			get
			{
				// The random-jitter low-pass filter uses the range variant with OFF in all three
				// slots, while the high-pass filter below uses the plain variant. The two
				// therefore expose different interfaces despite similar enums.
				return new ScpiParameterWithRangeAndIdentifier<M8000RjLowPassFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:LPAS", M8000RjLowPassFilterTypeE.OFF, M8000RjLowPassFilterTypeE.OFF, M8000RjLowPassFilterTypeE.OFF);
			}
		}

		public IInstrumentParameter<M8000RjHighPassFilterTypeE> RandomJitterHighPassFilter
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000RjHighPassFilterTypeE>(System, Identifier, ":SOUR:JITT:HFR:RAND:FILT:HPAS", M8000RjHighPassFilterTypeE.OFF);
			}
		}

		public IInstrumentParameter<bool> SRjState
		{
			get
			{
				// The SRj on/off switch uses the bare :SOUR:JITT:HFR:SPEC node with no :STAT
				// suffix, unlike the other state switches. Its amplitudes are AMPL1 and AMPL2, and
				// its low-pass filter state does end in :STAT.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:SPEC", false);
			}
		}

		public IInstrumentParameterWithRange<double> SRjAmplitude1
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:SPEC:AMPL1", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> SRjAmplitude2
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:HFR:SPEC:AMPL2", 0.0, 0.0, 0.0);
			}
		}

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
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:HFR:EXT:STAT", false);
			}
		}

		public IInstrumentParameter<bool> JitterSweepState
		{
			get
			{
				// Jitter sweep settings follow under :SOUR:JITT:SWE: state, time, an int step
				// count, amplitude mode and level, start and stop frequencies, data file and step
				// distance.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:JITT:SWE:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> JitterSweepTime
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:TIME", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<int> JitterSweepSteps
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":SOUR:JITT:SWE:STEP", 0, 0, 0);
			}
		}

		public IInstrumentParameter<M8000JitterSweepAmplitudeModeE> JitterSweepLevelMode
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000JitterSweepAmplitudeModeE>(System, Identifier, ":SOUR:JITT:SWE:AMPL:MODE", M8000JitterSweepAmplitudeModeE.CONStant);
			}
		}

		public IInstrumentParameterWithRange<double> JitterSweepLevel
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:AMPL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> JitterSweepStartFrequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:FREQ:STAR", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> JitterSweepStopFrequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:JITT:SWE:FREQ:STOP", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<string> JitterSweepDataFile
		{
			get
			{
				// Seeded with null rather than an empty string. The step distance below starts
				// from EQUidistant.
				return new ScpiParameterWithIdentifier<string>(System, Identifier, ":SOUR:JITT:SWE:DATA:FILE", null);
			}
		}

		public IInstrumentParameter<M8000JitterSweepDistanceE> JitterSweepDistance
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000JitterSweepDistanceE>(System, Identifier, ":SOUR:JITT:SWE:STEP:DIST", M8000JitterSweepDistanceE.EQUidistant);
			}
		}

		public IInstrumentParameter<bool> ErrorInsertionState
		{
			get
			{
				// Error insertion state and ratio are parameters under :OUTP:EINS, with the ratio
				// seeded RM1. The one-shot insertion below is a command, not a parameter.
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
				// Returns an Action from ScpiCommandWithIdentifier.GetInstance keyed by System,
				// Identifier and :OUTP:EINS:ONCE. Invoking that Action, not reading the property,
				// is what runs the one-shot command.
				return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":OUTP:EINS:ONCE");
			}
		}

		public IInstrumentParameter<M8000ClkOutputDividerE> ClockOutputDivider
		{
			get
			{
				// Clock output divider is a plain enum parameter seeded DIV1, under :OUTP:DIV.
				return new ScpiParameterWithIdentifier<M8000ClkOutputDividerE>(System, Identifier, ":OUTP:DIV", M8000ClkOutputDividerE.DIV1);
			}
		}

		public IInstrumentParameterWithRange<double> Delay
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:PULS:DEL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<bool> IsiState
		{
			get
			{
				// ISI settings live under :SOUR:INT:ISYM: state, mode seeded PONE, two frequency
				// and two insertion-loss parameters, and a preset seeded CUSTom.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:ISYM:STAT", false);
			}
		}

		public IInstrumentParameter<M8000IsiModeE> IsiMode
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000IsiModeE>(System, Identifier, ":SOUR:INT:ISYM:MODE", M8000IsiModeE.PONE);
			}
		}

		public IInstrumentParameterWithRange<double> IsiFrequency1
		{
			get
			{
				// IsiFrequency1 and IsiFrequency2 both carry 0.0, 1000000000.0 and 16000000000.0
				// as trailing values, matching each other.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:FREQ1", 0.0, 1000000000.0, 16000000000.0);
			}
		}

		public IInstrumentParameterWithRange<double> IsiFrequency2
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:FREQ2", 0.0, 1000000000.0, 16000000000.0);
			}
		}

		public IInstrumentParameterWithRange<double> IsiInsertionLoss1
		{
			get
			{
				// IsiInsertionLoss1 and IsiInsertionLoss2 carry 0.0, -25.0 and 0.0. These are the
				// only negative trailing values in the class.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:ILOS1", 0.0, -25.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> IsiInsertionLoss2
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:ISYM:ILOS2", 0.0, -25.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000InstrumentIsiPresetE> IsiPreset
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000InstrumentIsiPresetE>(System, Identifier, ":SOUR:INT:ISYM:PRES", M8000InstrumentIsiPresetE.CUSTom);
			}
		}

		public IInstrumentParameter<bool> DeEmphasisPresetEnable
		{
			get
			{
				// De-emphasis preset enable and preset selection are separate members. Selection
				// is an int range parameter under :OUTP:DEEM:SEL:PRES, and the unit, seeded DB, is
				// its own enum parameter.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":OUTP:DEEM:PRES:ENAB", false);
			}
		}

		public IInstrumentParameterWithRange<int> DeEmphasisPreset
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":OUTP:DEEM:SEL:PRES", 0, 0, 0);
			}
		}

		public IInstrumentParameter<M8000DeEmphasisUnitE> DeEmphasisUnit
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000DeEmphasisUnitE>(System, Identifier, ":OUTP:DEEM:UNIT", M8000DeEmphasisUnitE.DB);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPreCursor1
		{
			get
			{
				// Cursor values are individual range parameters: two pre-cursors, PREC1 and PREC2,
				// and five post-cursors, POST1 to POST5, all with zero trailing values.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:PREC1", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPreCursor2
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:PREC2", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor1
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST1", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor2
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST2", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor3
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST3", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor4
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST4", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> DeEmphasisPostCursor5
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":OUTP:DEEM:POST5", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<int, double[]> DeEmphasisPresetRegister
		{
			get
			{
				// Parameterised by two types, int and double[], and seeded with null. Its shape
				// differs from the single-value parameters around it.
				return new ScpiParameterWithIdentifier<int, double[]>(System, Identifier, ":OUTP:DEEM:PRES", null);
			}
		}

		public IInstrumentParameter<string[]> DeEmphasisSignList
		{
			get
			{
				// A string-array parameter seeded with null, under :OUTP:DEEM:CONF:SIGN.
				return new ScpiParameterWithIdentifier<string[]>(System, Identifier, ":OUTP:DEEM:CONF:SIGN", null);
			}
		}

		public IInstrumentParameter<bool> CommonModeInterferenceState
		{
			get
			{
				// Common-mode and differential-mode interference each have state, amplitude and
				// source. Their amplitudes carry third trailing values of 0.6 and 0.36, and both
				// sources are seeded LFRequency.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:CMOD:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> CommonModeInterferenceAmplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:CMOD:AMPL", 0.0, 0.0, 0.6);
			}
		}

		public IInstrumentParameter<M8000InterferenceFrequenceSourceE> CommonModeInterferenceSource
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000InterferenceFrequenceSourceE>(System, Identifier, ":SOUR:INT:CMOD:SOUR", M8000InterferenceFrequenceSourceE.LFRequency);
			}
		}

		public IInstrumentParameter<bool> DifferentialModeInterferenceState
		{
			get
			{
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":SOUR:INT:DMOD:STAT", false);
			}
		}

		public IInstrumentParameterWithRange<double> DifferentialModeInterferenceAmplitude
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:DMOD:AMPL", 0.0, 0.0, 0.36);
			}
		}

		public IInstrumentParameter<M8000InterferenceFrequenceSourceE> DifferentialModeInterferenceSource
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000InterferenceFrequenceSourceE>(System, Identifier, ":SOUR:INT:DMOD:SOUR", M8000InterferenceFrequenceSourceE.LFRequency);
			}
		}

		public IInstrumentParameterWithRange<double> InterferenceHighFrequency
		{
			get
			{
				// InterferenceHighFrequency and InterferenceLowFrequency sit directly under
				// :SOUR:INT. Neither is tied to the common-mode or differential-mode members in
				// this class.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:HFR", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> InterferenceLowFrequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":SOUR:INT:LFR", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> InputSamplingEdgeDelay
		{
			get
			{
				// Input-side members use the :INP branch and mirror several output members.
				// Polarity, coupling and termination model appear again, with the same enum types
				// and seeds as their :OUTP counterparts.
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:DEL", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000PolarityE> InputPolarity
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000PolarityE>(System, Identifier, ":INP:POL", M8000PolarityE.NORMal);
			}
		}

		public IInstrumentParameter<M8000SensitivityE> InputSensitivity
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000SensitivityE>(System, Identifier, ":INP:SENS", M8000SensitivityE.NORMal);
			}
		}

		public IInstrumentParameter<M8000SquelchThresholdModeE> InputSquelchThresholdMode
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000SquelchThresholdModeE>(System, Identifier, ":INP:SQUE:MOD", M8000SquelchThresholdModeE.AUTO);
			}
		}

		public IInstrumentParameter<double> InputSquelchThresholdValue
		{
			get
			{
				// A plain double parameter with no range values, unlike the other numeric input
				// settings. Its companion threshold mode above is seeded AUTO.
				return new ScpiParameterWithIdentifier<double>(System, Identifier, ":INP:SQUE:VAL", 0.0);
			}
		}

		public IInstrumentParameter<M8000CouplingE> InputCoupling
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000CouplingE>(System, Identifier, ":INP:COUP", M8000CouplingE.DC);
			}
		}

		public IInstrumentParameter<M8000InputCompareModeE> InputCompareMode
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000InputCompareModeE>(System, Identifier, ":INP:CMOD", M8000InputCompareModeE.SENormal);
			}
		}

		public IInstrumentParameterWithRange<double> InputCommonModeVoltage
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CMV", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000TerminationModelE> InputTerminationModel
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000TerminationModelE>(System, Identifier, ":INP:TCON", M8000TerminationModelE.BALanced);
			}
		}

		public IInstrumentParameter<ErrorRatios> InstantaneousBitErrorRate
		{
			get
			{
				// The instantaneous error ratio and bit counter are typed as ErrorRatios and
				// Counters, seeded with null and built under :FETCH.
				return new ScpiParameterWithIdentifier<ErrorRatios>(System, Identifier, ":FETCH:IBER", null);
			}
		}

		public IInstrumentParameter<Counters> BitCounter
		{
			get
			{
				return new ScpiParameterWithIdentifier<Counters>(System, Identifier, ":FETCH:BCO", null);
			}
		}

		public Action SynchronizeOnce
		{
			get
			{
				// Returns an Action for :DATA:SYNC:ONCE. The sync type (seeded AUTO), loss
				// threshold and sync mode (seeded NORMal) below are ordinary parameters under the
				// same :DATA:SYNC node.
				return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":DATA:SYNC:ONCE");
			}
		}

		public IInstrumentParameter<M8000SyncTypeE> SyncType
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000SyncTypeE>(System, Identifier, ":DATA:SYNC:TYPE", M8000SyncTypeE.AUTO);
			}
		}

		public IInstrumentParameterWithRange<double> SyncLossThreshold
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":DATA:SYNC:THR", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000SyncModeE> SyncMode
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000SyncModeE>(System, Identifier, ":DATA:SYNC:MODE", M8000SyncModeE.NORMal);
			}
		}

		public Action AutoAlignFull
		{
			get
			{
				// Four alignment commands share the :INP:ALIG:EYE node: AUTO, ACEN, TCEN and ABOR.
				// Each getter returns the Action for one of them, and AlignmentBerThreshold below
				// is a range parameter under the same node.
				return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:AUTO");
			}
		}

		public Action AutoAlignVoltage
		{
			get
			{
				return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:ACEN");
			}
		}

		public Action AutoAlignTime
		{
			get
			{
				return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:TCEN");
			}
		}

		public Action AutoAlignAbort
		{
			get
			{
				return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":INP:ALIG:EYE:ABOR");
			}
		}

		public IInstrumentParameterWithRange<double> AlignmentBerThreshold
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:ALIG:EYE:THR", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<int> DataPackedBitsPerByte
		{
			get
			{
				// Built with ScpiParameterWithRange from System alone, with no Identifier
				// argument. The other parameters built in this class all pass Identifier;
				// DataPattern below is built the same way as this one.
				return new ScpiParameterWithRange<int>(System, ":DATA:PATT:PACK", 0, 0, 0);
			}
		}

		public IInstrumentParameter<string, int, int, byte[]> DataPattern
		{
			get
			{
				// A parameter with four type arguments (string, int, int and byte[]) seeded with
				// null. Together with DataPackedBitsPerByte above, it covers the :DATA:PATT node.
				return new ScpiParameter<string, int, int, byte[]>(System, ":DATA:PATT:IDAT", null);
			}
		}

		public IInstrumentParameter<M8000InputEqualizationE> InputEqualization
		{
			get
			{
				// Input equalization is a plain enum parameter seeded OFF.
				return new ScpiParameterWithIdentifier<M8000InputEqualizationE>(System, Identifier, ":INP:EQU", M8000InputEqualizationE.OFF);
			}
		}

		public IInstrumentParameter<bool> CdrState
		{
			get
			{
				// CDR members sit under :INP:CDR. Loop order is seeded FIRSt and control MANual,
				// and the first-order and second-order settings are independent members under
				// :FIRS and :SEC.
				return new ScpiParameterWithIdentifier<bool>(System, Identifier, ":INP:CDR:STAT", false);
			}
		}

		public IInstrumentParameter<M8000CdrLoopOrderE> CdrLoopOrder
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000CdrLoopOrderE>(System, Identifier, ":INP:CDR:LORD", M8000CdrLoopOrderE.FIRSt);
			}
		}

		public IInstrumentParameter<M8000CdrControlE> CdrControl
		{
			get
			{
				return new ScpiParameterWithIdentifier<M8000CdrControlE>(System, Identifier, ":INP:CDR:CTRL", M8000CdrControlE.MANual);
			}
		}

		public IInstrumentParameterWithRange<double> CdrFirstOrderTransitionTimeDensity
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:FIRS:TDEN", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> CdrFirstOrderLoopBandwidth
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:FIRS:LBAN", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> CdrSecondOrderTransitionDensity
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:TDEN", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> CdrSecondOrderLoopBandwidth
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:LBAN", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameter<M8000CdrParameterDomainE> CdrSecondOrderParameterDomain
		{
			get
			{
				// The second-order branch offers two sets of descriptive parameters: transition
				// density, bandwidth and peaking, and natural frequency with damping factor. The
				// parameter domain, seeded TIME, is a separate enum member beside them.
				return new ScpiParameterWithIdentifier<M8000CdrParameterDomainE>(System, Identifier, ":INP:CDR:SEC:PDOM", M8000CdrParameterDomainE.TIME);
			}
		}

		public IInstrumentParameterWithRange<double> CdrSecondOrderPeaking
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:PEAK", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> CdrSecondOrderNaturalFrequency
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:NFR", 0.0, 0.0, 0.0);
			}
		}

		public IInstrumentParameterWithRange<double> CdrSecondOrderDampingFactor
		{
			get
			{
				return new ScpiParameterWithRangeAndIdentifier<double>(System, Identifier, ":INP:CDR:SEC:DFAC", 0.0, 0.0, 0.0);
			}
		}
	}
}
