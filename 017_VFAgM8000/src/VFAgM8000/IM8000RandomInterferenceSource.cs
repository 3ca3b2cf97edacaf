/*
 * Describes a random interference output on an AWG module that also supports amplifier output and
 * memory coupling. It is configured by output state, mode, amplitude, a band bounded by lowest and
 * highest frequency, and a crest factor with its unit.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Random interference source.
	/// </summary>
	public interface IM8000RandomInterferenceSource : IM8000AmplifierOutChannel, IM8000CouplingChannel
	{
		M819xAModule AwgModule { get; }

		IInstrumentParameter<bool> RandomInterferenceOutputState { get; }

		IInstrumentParameter<InterferenceMode> RandomInterferenceMode { get; }

		IInstrumentParameterWithRange<double> RandomInterferenceAmplitude { get; }

		IInstrumentParameterWithRange<double> RandomInterferenceHighestFrequency { get; }

		IInstrumentParameterWithRange<double> RandomInterferenceLowestFrequency { get; }

		IInstrumentParameterWithRange<double> RandomInterferenceCrestFactor { get; }

		IInstrumentParameter<M8000CrestFactorUnitE> RandomInterferenceCrestFactorUnit { get; }
	}
}
