namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Low-pass filter of random jitter, in MHz.
	/// </summary>
	public enum JBertRjLowPassE
	{
		ONE_HUNDRED,
		FIVE_HUNDRED
	}
}
