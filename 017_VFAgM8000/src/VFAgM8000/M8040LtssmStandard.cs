namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Link-training standards; the name is the SCPI node (:OUTP:DEEM:PCIE:...).
	/// </summary>
	public enum M8040LtssmStandard
	{
		PCIE,
		USB
	}
}
