namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input equalization presets of an analyzer (value = preset number, as M8000InputEqualizationE).
	/// </summary>
	public enum RegularInputEqualizationE
	{
		OFF,
		P1,
		P2,
		P3,
		P4,
		P5,
		P6,
		P7,
		P8,
		P9,
		P10
	}
}
