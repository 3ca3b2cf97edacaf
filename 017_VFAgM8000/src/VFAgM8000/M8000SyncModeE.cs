namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Synchronization mode of an analyzer.
	/// </summary>
	public enum M8000SyncModeE
	{
		NORMal
	}
}
