namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Analyzer input mode: differential or single-ended.
	/// </summary>
	public enum JBertInputModeE
	{
		DIFF,
		SE_POS,
		SE_NEG
	}
}
