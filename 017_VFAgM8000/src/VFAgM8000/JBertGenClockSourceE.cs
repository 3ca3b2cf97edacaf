namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Clock source of the generator.
	/// </summary>
	public enum JBertGenClockSourceE
	{
		INTERNAL,
		EXTERNAL_INT_REF,
		EXTERNAL_TIMES_16,
		EXTERNAL_TIMES_64,
		EXTERNAL_MINUS_8,
		EXTERNAL_MINUS_16
	}
}
