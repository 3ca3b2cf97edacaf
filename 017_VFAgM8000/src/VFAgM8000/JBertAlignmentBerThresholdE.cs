namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// BER threshold of the J-BERT alignment.
	/// </summary>
	public enum JBertAlignmentBerThresholdE
	{
		BER_1E_1,
		BER_1E_2,
		BER_1E_3,
		BER_1E_4,
		BER_1E_5,
		BER_1E_6,
		BER_1E_7,
		BER_1E_8,
		BER_1E_9
	}
}
