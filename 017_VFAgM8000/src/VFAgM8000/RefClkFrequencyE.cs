namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Reference clock frequency: 10 MHz or 100 MHz.
	/// </summary>
	public enum RefClkFrequencyE
	{
		REF10,
		REF100
	}
}
