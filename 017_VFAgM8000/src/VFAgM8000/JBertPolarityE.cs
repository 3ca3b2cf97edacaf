namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output polarity of the J-BERT facade.
	/// </summary>
	public enum JBertPolarityE
	{
		NORMAL,
		INVERTED
	}
}
