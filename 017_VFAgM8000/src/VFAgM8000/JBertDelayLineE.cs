namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Delay line of the J-BERT facade.
	/// </summary>
	public enum JBertDelayLineE
	{
		DELAY_LINE_200PS
	}
}
