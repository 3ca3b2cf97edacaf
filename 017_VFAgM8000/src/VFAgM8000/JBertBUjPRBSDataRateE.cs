namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// PRBS data rate of bounded uncorrelated jitter, in Mb/s.
	/// </summary>
	public enum JBertBUjPRBSDataRateE
	{
		RATE_625,
		RATE_2500
	}
}
