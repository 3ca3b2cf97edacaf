/*
 * Defines two interference tones with an identical set of five settings each: output state, mode,
 * frequency, amplitude and phase. The tones differ only by the trailing 1 or 2 in their member
 * names.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for two sinusoidal interference tones.
	/// </summary>
	public interface IMultitoneSinusoidalInterferenceScpiChannel
	{
		#region Tone 1
		IInstrumentParameter<bool> SinusoidalInterferenceOutputState1 { get; }

		/// <summary>
		/// InterferenceMode has an OFF value besides COMM and DIFF, which is separate from the
		/// boolean output state.
		/// </summary>
		IInstrumentParameter<InterferenceMode> SinusoidalInterferenceMode1 { get; }

		IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency1 { get; }

		IInstrumentParameterWithRange<double> SinusoidalInterferenceAmplitude1 { get; }

		IInstrumentParameterWithRange<double> SinusoidalInterferencePhase1 { get; }
		#endregion

		#region Tone 2
		IInstrumentParameter<bool> SinusoidalInterferenceOutputState2 { get; }

		IInstrumentParameter<InterferenceMode> SinusoidalInterferenceMode2 { get; }

		IInstrumentParameterWithRange<double> SinusoidalInterferenceFrequency2 { get; }

		IInstrumentParameterWithRange<double> SinusoidalInterferenceAmplitude2 { get; }

		IInstrumentParameterWithRange<double> SinusoidalInterferencePhase2 { get; }
		#endregion
	}
}
