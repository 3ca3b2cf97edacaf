namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the clock multiplier loop bandwidth options in percent of the Tx clock frequency.
	/// </summary>
	public enum M8000ClkMultLoopBandwidthE
	{
		/// <summary>
		/// 2% clock multiplier loop bandwidth.
		/// </summary>
		BW2 = 1,
		/// <summary>
		/// 5% bandwidth. Because the values are explicit, casting gives BW100 = 0, BW2 = 1 and BW5
		/// = 2.
		/// </summary>
		BW5 = 2,
		BW100 = 0,
	}
}
