namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Interference mode of the J-BERT facade: common or differential mode.
	/// </summary>
	public enum InterferenceModeE
	{
		CMI,
		DMI
	}
}
