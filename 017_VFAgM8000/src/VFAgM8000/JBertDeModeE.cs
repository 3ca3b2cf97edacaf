namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Unit of de-emphasis values of the J-BERT facade.
	/// </summary>
	public enum JBertDeModeE
	{
		DB,
		PERCENT
	}
}
