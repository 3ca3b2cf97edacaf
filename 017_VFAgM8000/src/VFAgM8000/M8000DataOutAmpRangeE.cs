namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Enumeration for the data out channel amplitude range.
	/// </summary>
	public enum M8000DataOutAmpRangeE
	{
		/// <summary>
		/// Range 1 for M8051A, M8054A, M8062A; M8041A instruments.
		/// </summary>
		R1_150mV = 1,
		/// <summary>
		/// Range 2 for M8051A, M8054A, M8062A; M8041A instruments.
		/// </summary>
		R2_300mV,
		/// <summary>
		/// Range 3 for M8051A, M8054A, M8062A; M8041A instruments.
		/// </summary>
		R3_450mV,
		/// <summary>
		/// Range 4 for M8051A, M8054A, M8062A; M8041A instruments.
		/// </summary>
		R4_600mV,
		/// <summary>
		/// Range 5 for M8041A instruments.
		/// </summary>
		R5_750mV,
		/// <summary>
		/// Range 6 for M8041A instruments.
		/// </summary>
		R6_900mV,
		/// <summary>
		/// Range 7 for M8041A instruments.
		/// </summary>
		R7_1050mV,
		/// <summary>
		/// Range 8 for M8041A instruments.
		/// </summary>
		R8_1200mV
	}
}
