namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Specifies the frequency spacing method for jitter sweep steps.
	/// </summary>
	public enum M8000JitterSweepDistanceE
	{
		/// <summary>
		/// Frequency steps are equally spaced across the sweep range.
		/// </summary>
		EQUidistant,

		/// <summary>
		/// Frequency steps are automatically calculated for optimal coverage.
		/// </summary>
		AUTOmatic
	}
}
