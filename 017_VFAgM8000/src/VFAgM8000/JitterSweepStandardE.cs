namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Standards with a jitter sweep profile.
	/// </summary>
	public enum JitterSweepStandardE
	{
		PCIe_8G
	}
}
