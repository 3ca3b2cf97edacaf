namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// High-frequency jitter sources of the J-BERT facade.
	/// </summary>
	public enum HF_JitterSourceE
	{
		PJ,
		PJ1,
		PJ2,
		RJ,
		BUJ,
		sRJ,
		rSSC,
		Ext
	}
}
