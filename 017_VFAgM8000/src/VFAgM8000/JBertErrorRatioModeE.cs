namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Error ratio mode of the J-BERT facade.
	/// </summary>
	public enum JBertErrorRatioModeE
	{
	}
}
