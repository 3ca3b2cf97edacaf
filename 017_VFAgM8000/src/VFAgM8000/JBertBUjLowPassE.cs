namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Low-pass filter of bounded uncorrelated jitter, in MHz.
	/// </summary>
	public enum JBertBUjLowPassE
	{
		FIFTY,
		ONEHUNDRED,
		TWOHUNDRED
	}
}
