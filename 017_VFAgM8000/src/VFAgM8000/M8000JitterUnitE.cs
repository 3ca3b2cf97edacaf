namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Jitter setting units.
	/// </summary>
	public enum M8000JitterUnitE
	{
		/// <summary>
		/// Jitter added/generated in UI.
		/// </summary>
		UINTerval,
		/// <summary>
		/// Jitter added/generated in seconds.
		/// </summary>
		TIME
	}
}
