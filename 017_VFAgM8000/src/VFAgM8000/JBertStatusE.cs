namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Status of the J-BERT facade.
	/// </summary>
	public enum JBertStatusE
	{
		CLOCK_LOSS,
		DATA_LOSS,
		SYNC_LOSS,
		GENERATOR_STOPPED
	}
}
