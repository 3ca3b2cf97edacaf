namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// PRBS of bounded uncorrelated jitter.
	/// </summary>
	public enum JBertBUjPRBSTypeE
	{
		PRBS7,
		PRBS8,
		PRBS9,
		PRBS10,
		PRBS11,
		PRBS15,
		PRBS23,
		PRBS31
	}
}
