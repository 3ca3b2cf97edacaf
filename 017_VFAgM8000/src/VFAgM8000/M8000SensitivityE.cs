namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input sensitivity of an analyzer.
	/// </summary>
	public enum M8000SensitivityE
	{
		NORMal
	}
}
