namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the interface for analog interference source functionality.
	/// </summary>
	/// <remarks>
	/// Interference source functionality is composed of low frequency 
	/// sinusoidal interference sources with profvided settings as frequency, amplitude,
	/// differenetial/common mode and “On/Off” state.
	/// High frequency sinusoidal interference source with adjustable frequency, amplitude, 
	/// differential/common mode and “On/Off” state.
	/// </remarks>
	public interface IM8000InterferenceSource
	{
		/// <summary>
		/// Setting or query interference source module SCPI lane level parameters.
		/// </summary>
		IInterferenceSourceScpiChannel InterferenceSourceChannel { get; }
	}
}
