namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Shape of periodic jitter.
	/// </summary>
	public enum PjShapeE
	{
		SINUSOIDAL
	}
}
