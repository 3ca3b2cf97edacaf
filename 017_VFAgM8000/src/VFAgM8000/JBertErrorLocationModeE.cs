namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Error location mode of the J-BERT facade.
	/// </summary>
	public enum JBertErrorLocationModeE
	{
	}
}
