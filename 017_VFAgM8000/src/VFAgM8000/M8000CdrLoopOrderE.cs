namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the loop order options for M8000 CDR/PLL configuration.
	/// </summary>
	/// <remarks>
	/// This enumeration specifies whether the CDR/PLL operates in first or second order.
	/// </remarks>
	public enum M8000CdrLoopOrderE
	{
		/// <summary>
		/// First order CDR/PLL.
		/// </summary>
		FIRSt,
		/// <summary>
		/// Second order CDR/PLL.
		/// </summary>
		SECond
	}
}
