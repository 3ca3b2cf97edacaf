namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The input capture mode.
	/// </summary>
	public enum M8000InputCompareModeE
	{
		/// <summary>
		/// Normal single ended.
		/// </summary>
		SENormal,
		/// <summary>
		/// Normal complement.
		/// </summary>
		SEComplement,
		// Differential.
		DIFFerential
	}
}
