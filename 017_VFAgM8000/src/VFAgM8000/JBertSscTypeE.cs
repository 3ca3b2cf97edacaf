namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SSC type of the J-BERT facade.
	/// </summary>
	public enum JBertSscTypeE
	{
		DOWN,
		CENTER,
		UP
	}
}
