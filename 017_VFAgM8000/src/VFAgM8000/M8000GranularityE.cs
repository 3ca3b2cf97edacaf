/*
 * Each member's integer value equals the number in its name.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public enum M8000GranularityE
	{
		_64 = 64,
		_66 = 66,
		_80 = 80,
		_130 = 130,
		_132 = 132,
		_512 = 512,
	}
}
