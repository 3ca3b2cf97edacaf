namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// ISI trace of the J-BERT facade.
	/// </summary>
	public enum JBertIsiTraceE
	{
	}
}
