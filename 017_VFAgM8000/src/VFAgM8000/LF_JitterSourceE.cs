namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Low-frequency jitter sources of the J-BERT facade.
	/// </summary>
	public enum LF_JitterSourceE
	{
		PJ,
		rSSC
	}
}
