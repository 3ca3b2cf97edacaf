/*
 * Splits interference source settings into a common-mode set and a differential-mode set. Each set
 * has its own state, ranged amplitude and frequency source (LFRequency or HFRequency). The high
 * and low interference frequencies are members shared by both sets.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the interference sources.
	/// </summary>
	public interface IInterferenceSourceScpiChannel
	{
		IInstrumentParameter<bool> CommonModeInterferenceState { get; }

		IInstrumentParameterWithRange<double> CommonModeInterferenceAmplitude { get; }

		IInstrumentParameter<M8000InterferenceFrequenceSourceE> CommonModeInterferenceSource { get; }

		IInstrumentParameter<bool> DifferentialModeInterferenceState { get; }

		IInstrumentParameterWithRange<double> DifferentialModeInterferenceAmplitude { get; }

		IInstrumentParameter<M8000InterferenceFrequenceSourceE> DifferentialModeInterferenceSource { get; }

		IInstrumentParameterWithRange<double> InterferenceHighFrequency { get; }

		IInstrumentParameterWithRange<double> InterferenceLowFrequency { get; }
	}
}
