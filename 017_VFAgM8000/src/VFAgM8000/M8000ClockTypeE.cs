namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the different clock types available for SCPI commands in the Keysight M8000 series
	/// </summary>
	public enum M8000ClockTypeE
	{
		/// <summary>
		/// CDR clock type for Clock and Data Recovery operations.
		/// </summary>
		CDR,
		/// <summary>
		/// CLK clock type for symbol clock CLK.
		/// </summary>
		CLK,
		/// <summary>
		/// SYS clock type for System clock CLK.
		/// </summary>
		SYS,
		/// <summary>
		/// AUXCLK clock type for auxiliary Symbol Clock CLK.
		/// </summary>
		AUXCLK,
		/// <summary>
		/// ECRecovery clock type for Embedded Clock recovery operations.
		/// </summary>
		ECRecovery
	}
}
