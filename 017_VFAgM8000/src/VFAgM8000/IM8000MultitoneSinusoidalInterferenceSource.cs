/*
 * Combines memory coupling and amplifier output with an AWG module, a two-tone sinusoidal
 * interference SCPI channel, two sinusoidal interference source objects and a ranged amplitude
 * correction factor.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Multitone sinusoidal interference source.
	/// </summary>
	public interface IM8000MultitoneSinusoidalInterferenceSource : IM8000CouplingChannel, IM8000AmplifierOutChannel
	{
		M819xAModule AwgModule { get; }

		IMultitoneSinusoidalInterferenceScpiChannel MultitoneSinusoidalInterferenceChannel { get; }

		M8000AwgSinusoidalInterferenceSource SinusoidalInterferenceSource1 { get; }

		M8000AwgSinusoidalInterferenceSource SinusoidalInterferenceSource2 { get; }

		IInstrumentParameterWithRange<double> MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor { get; }
	}
}
