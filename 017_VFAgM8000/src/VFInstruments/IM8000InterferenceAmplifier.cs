namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the interface for M8000 interference amplifier functionality.
	/// </summary>
	/// <remarks>
	/// Interference amplifier functionality allows users to add common-mode or 
	/// differential interference tones to the coupled interference amplifiers.
	/// </remarks>
	public interface IM8000InterferenceAmplifier
	{
		/// <summary>
		/// Setting or query interference amplifier module SCPI lane level parameters.
		/// </summary>
		IInterferenceAmplifierScpiChannel InterferenceAmplifierChannel { get; }
	}
}
