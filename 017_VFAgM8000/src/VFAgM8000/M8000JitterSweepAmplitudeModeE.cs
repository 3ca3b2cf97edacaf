namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Specifies the jitter amplitude behavior during a sweep operation.
	/// </summary>
	public enum M8000JitterSweepAmplitudeModeE
	{
		/// <summary>
		/// Jitter amplitude remains constant throughout the sweep.
		/// </summary>
		CONStant,

		/// <summary>
		/// Jitter amplitude varies automatically during the sweep.
		/// </summary>
		VARiable
	}
}
