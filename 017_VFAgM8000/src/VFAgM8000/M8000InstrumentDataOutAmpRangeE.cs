namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The amplitude designation of the range used in the instrument.
	/// </summary>
	public enum M8000InstrumentDataOutAmpRangeE
	{
		// Range 1 for M8051A, M8054A, M8062A; M8041A
		R1 = 1,
		// Range 2 for M8051A, M8054A, M8062A; M8041A
		R2,
		// Range 3 for M8051A, M8054A, M8062A; M8041A
		R3,
		// Range 4 for M8051A, M8054A, M8062A; M8041A
		R4,
		// Range 5 for M8041A
		R5,
		// Range 6 for M8041A
		R6,
		// Range 7 for M8041A
		R7,
		// Range 8 for M8041A
		R8,
	}
}
