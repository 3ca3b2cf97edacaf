namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Multiplier of an external clock.
	/// </summary>
	public enum JBertExtClkMultMode
	{
		PLL,
		X2,
		X4,
		X16_OVER_10,
		ARBITRARY
	}
}
