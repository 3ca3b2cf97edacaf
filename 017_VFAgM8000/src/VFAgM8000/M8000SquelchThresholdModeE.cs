namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Squelch threshold mode of an analyzer input.
	/// </summary>
	public enum M8000SquelchThresholdModeE
	{
		AUTO
	}
}
