namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// What the auxiliary data output sends.
	/// </summary>
	public enum JBertAuxDataModeE
	{
		DATA,
		SEQUENCE,
		SUBRATE_CLOCK
	}
}
