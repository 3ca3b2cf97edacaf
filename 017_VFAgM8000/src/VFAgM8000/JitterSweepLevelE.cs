namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Level mode of a jitter sweep.
	/// </summary>
	public enum JitterSweepLevelE
	{
		CONSTANT
	}
}
