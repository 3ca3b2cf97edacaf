namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Sequence events of the J-BERT facade.
	/// </summary>
	public enum JBertSequenceEventE
	{
		RESTART
	}
}
