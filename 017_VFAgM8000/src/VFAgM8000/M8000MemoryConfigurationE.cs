namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Memory configuration for data generator modules.
	/// </summary>
	public enum M8000MemoryConfigurationE
	{
		/// <summary>
		/// Memory layout of a data generator module. NONE is also possible.
		/// </summary>
		SINGle,
		DUAL,
		FOUR,
		IFO,
		INT,
		NONE
	} // M8000MemoryConfigurationE
}
