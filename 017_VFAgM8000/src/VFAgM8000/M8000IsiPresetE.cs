namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Enumeration of the available ISI presets for the M8000 instrument.
	/// </summary>
	public enum M8000IsiPresetE
	{
		/// <summary>
		/// Holds CUSTom plus 17 presets, the same count as M8000InstrumentIsiPresetE.
		/// </summary>
		CUSTom,
		PCIe3Short,
		PCIe3Long,
		MPHY_G3A_Ch1,
		MPHY_G3A_Ch2,
		MPHY_G3B_Ch1,
		MPHY_G3B_Ch2,
		M8048A_7_7inch,
		M8048A_9_4inch,
		M8048A_11_1inch,
		M8048A_12_8inch,
		M8048A_14_4inch,
		M8048A_16_1inch,
		M8048A_24_4inch,
		SAS3_12Gbps,
		MIPI_Short,
		MIPI_Standard,
		MIPI_Long,
	} // M8000IsiPresetE
}
