namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Step distance of a jitter sweep.
	/// </summary>
	public enum JitterSweepDistE
	{
		EQUIDISTANT,
		AUTOMATIC
	}
}
