namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Low-pass filter of random jitter.
	/// </summary>
	public enum M8000RjLowPassFilterTypeE
	{
		OFF,
		LP100,
		LP500
	}
}
