namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Kinds of user files on the M8070: jitter sweep profiles (*.jcs) and SSC shapes (*.txt).
	/// </summary>
	public enum ProfileTypeE
	{
		JitterSweep,
		SscShape
	}
}
