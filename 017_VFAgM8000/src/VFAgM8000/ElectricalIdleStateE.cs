namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Electrical idle of an M8062A output.
	/// </summary>
	public enum ElectricalIdleStateE
	{
		OFF
	}
}
