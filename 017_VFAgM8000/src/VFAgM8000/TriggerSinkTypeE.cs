namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Trigger inputs of an M8000 system.
	/// </summary>
	public enum TriggerSinkTypeE
	{
		SysIn,
		CtrlIn
	}
}
