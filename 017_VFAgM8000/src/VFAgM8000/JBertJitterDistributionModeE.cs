namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Where the jitter goes: data outputs, clock output or both.
	/// </summary>
	public enum JBertJitterDistributionModeE
	{
		DATA,
		CLOCK,
		BOTH
	}
}
