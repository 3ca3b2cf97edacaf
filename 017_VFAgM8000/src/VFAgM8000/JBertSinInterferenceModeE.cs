namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Mode of the sinusoidal interference.
	/// </summary>
	public enum JBertSinInterferenceModeE
	{
		COMMON,
		DIFFERENTIAL,
		SINGLE_ENDED_POS,
		SINGLE_ENDED_NEG
	}
}
