namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Enumeration of the available ISI presets for the M8000 instrument.
	/// </summary>
	public enum M8000InstrumentIsiPresetE
	{
		/// <summary>
		/// CUSTom is 0, so preset Pn has the numeric value n.
		/// </summary>
		CUSTom,
		P1,
		P2,
		P3,
		P4,
		P5,
		P6,
		P7,
		P8,
		P9,
		P10,
		P11,
		P12,
		P13,
		P14,
		P15,
		P16,
		P17,
	} // M8000InstrumentIsiPresetE
}
