namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Version of the M8070 system software.
	/// </summary>
	public enum M8070VersionE
	{
		M8070A,
		M8070B
	}
}
