namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Generator outputs of the J-BERT facade.
	/// </summary>
	public enum JBertGeneratorOutputE
	{
		OUTPUT1,
		OUTPUT2,
		CLOCK,
		TRIGGER
	}
}
