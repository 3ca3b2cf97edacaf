namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SSC profile of the J-BERT facade.
	/// </summary>
	public enum JBertSscProfileE
	{
		TRIANGULAR,
		ARBITRARY
	}
}
