namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Options of the J-BERT facade.
	/// </summary>
	public enum JBertOptionE
	{
		DATA_RATE_8G,
		DATA_RATE_12G,
		DATA_RATE_16G,
		SECOND_CHANNEL,
		JITTER,
		INTERFERENCE,
		SSC,
		CDR,
		SER_FER
	}
}
