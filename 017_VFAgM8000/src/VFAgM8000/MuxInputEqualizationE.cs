namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input equalization presets of an M8062A analyzer (value = preset number).
	/// </summary>
	public enum MuxInputEqualizationE
	{
		OFF,
		P1,
		P2,
		P3
	}
}
