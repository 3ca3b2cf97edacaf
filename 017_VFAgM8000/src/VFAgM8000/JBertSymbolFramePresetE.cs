namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Symbol and frame presets (coding of the sequences).
	/// </summary>
	public enum JBertSymbolFramePresetE
	{
		_80B,
		NoSymbols,
		PCIe20PCIe30_CM,
		PCIe30,
		PCIe40,
		USB,
		SATAG1,
		SATAG3,
		DisplayPort,
		Ethernet,
		XAUI,
		HiBD10G
	}
}
