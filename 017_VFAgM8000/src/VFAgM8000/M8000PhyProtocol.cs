namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Physical layer protocols
	/// </summary>
	public enum M8000PhyProtocol
	{
		/// <summary>
		/// None means no physical layer protocol is selected.
		/// </summary>
		None,
		CCIX,
		PCIe1,
		PCIe2,
		PCIe3,
		PCIe4,
		PCIe5,
		USB3_Gen1,
		USB3_Gen2,
		SATA3,
		SAS2,
		SAS3,
	}
}
