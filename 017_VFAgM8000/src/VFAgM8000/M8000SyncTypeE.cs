namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Synchronization type of an analyzer.
	/// </summary>
	public enum M8000SyncTypeE
	{
		AUTO,
		MANual
	}
}
