namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the high-pass filter options for Random Jitter (RJ) configuration.
	/// </summary>
	/// <remarks>
	/// This enumeration specifies the high-pass filter setting for RJ generation,
	/// determining the minimum frequency component of the generated jitter.
	/// </remarks>
	public enum M8000RjHighPassFilterTypeE
	{
		/// <summary>
		/// High-pass filter disabled (no HP filtering applied).
		/// </summary>
		OFF,
		/// <summary>
		/// High-pass filter at 10 kHz.
		/// </summary>
		HP10
	}
}
