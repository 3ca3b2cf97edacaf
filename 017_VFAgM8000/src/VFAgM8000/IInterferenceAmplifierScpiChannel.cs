namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the interference amplifier.
	/// </summary>
	public interface IInterferenceAmplifierScpiChannel
	{
		/// <summary>
		/// Common mode and differential mode interference each have their own state and gain
		/// parameters.
		/// </summary>
		IInstrumentParameter<bool> CommonModeInterferenceState { get; }

		IInstrumentParameterWithRange<double> CommonInterferenceGain { get; }

		IInstrumentParameter<bool> DifferentialModeInterferenceState { get; }

		IInstrumentParameterWithRange<double> DifferentialModeInterferenceGain { get; }
	}
}
