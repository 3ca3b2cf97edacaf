namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the error insertion ratios available for error insertion (error add) functionality in M8000 instruments.
	/// </summary>
	/// <remarks>
	/// These values are used to configure the rate at which errors are artificially inserted into a data stream during testing. Use error insertion to test error detection and error recovery capabilities of transmitters, receivers, or complete data transmission systems.
	/// </remarks>
	public enum M8000ErrorAddRatio
	{
		/// <summary>
		/// 1e-1   Bit Error Ratio (1 error per 10 bits).
		/// </summary>
		RM1,
		/// <summary>
		/// 1e-2   Bit Error Ratio (1 error per 100 bits).
		/// </summary>
		RM2,
		/// <summary>
		/// 1e-3   Bit Error Ratio (1 error per 1 000 bits).
		/// </summary>
		RM3,
		/// <summary>
		/// 1e-4   Bit Error Ratio (1 error per 10 000 bits).
		/// </summary>
		RM4,
		/// <summary>
		/// 1e-5   Bit Error Ratio (1 error per 100 000 bits).
		/// </summary>
		RM5,
		/// <summary>
		/// 1e-6   Bit Error Ratio (1 error per 1 000 000 bits).
		/// </summary>
		RM6,
		/// <summary>
		/// 1e-7   Bit Error Ratio (1 error per 10 000 000 bits).
		/// </summary>
		RM7,
		/// <summary>
		/// 1e-8   Bit Error Ratio (1 error per 100 000 000 bits).
		/// </summary>
		RM8,
		/// <summary>
		/// 1e-9   Bit Error Ratio (1 error per 1 000 000 000 bits).
		/// </summary>
		RM9,
		/// <summary>
		/// 1e-10  Bit Error Ratio (1 error per 10 000 000 000 bits).
		/// </summary>
		RM10,
		/// <summary>
		/// 1e-11  Bit Error Ratio (1 error per 100 000 000 000 bits).
		/// </summary>
		RM11,
		/// <summary>
		/// 1e-12  Bit Error Ratio (1 error per 1 000 000 000 000 bits).
		/// </summary>
		RM12
	}
}
