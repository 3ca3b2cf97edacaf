namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Specifies the PRBS data rate for Bounded Uncorrelated Jitter testing.
	/// </summary>
	public enum M8000BUJPRBSDataRateTypeE
	{
		/// <summary>
		/// 625 MHz PRBS data rate for BUJ jitter source.
		/// </summary>
		RATE625,

		/// <summary>
		/// 1250 MHz PRBS data rate for BUJ jitter source.
		/// </summary>
		RATE1250,

		/// <summary>
		/// 2500 MHz PRBS data rate for BUJ jitter source.
		/// </summary>
		RATE2500
	} // M8000BUJPRBSDataRateTypeE
}
