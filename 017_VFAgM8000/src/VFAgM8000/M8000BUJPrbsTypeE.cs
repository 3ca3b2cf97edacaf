namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Specifies the PRBS (Pseudo-Random Binary Sequence) polynomial type for Bounded Uncorrelated Jitter generation.
	/// </summary>
	public enum M8000BUJPrbsTypeE
	{
		/// <summary>
		/// PRBS-7 polynomial (7-bit sequence length, 127 bits).
		/// </summary>
		PRBS7,

		/// <summary>
		/// PRBS-8 polynomial (8-bit sequence length, 255 bits).
		/// </summary>
		PRBS8,

		/// <summary>
		/// PRBS-9 polynomial (9-bit sequence length, 511 bits).
		/// </summary>
		PRBS9,

		/// <summary>
		/// PRBS-10 polynomial (10-bit sequence length, 1023 bits).
		/// </summary>
		PRBS10,

		/// <summary>
		/// PRBS-11 polynomial (11-bit sequence length, 2047 bits).
		/// </summary>
		PRBS11,

		/// <summary>
		/// PRBS-15 polynomial (15-bit sequence length, 32767 bits).
		/// </summary>
		PRBS15,

		/// <summary>
		/// PRBS-23 polynomial (23-bit sequence length, 8388607 bits).
		/// </summary>
		PRBS23,

		/// <summary>
		/// PRBS-31 polynomial (31-bit sequence length, 2147483647 bits).
		/// </summary>
		PRBS31
	} // enum M8000BUJPrbsTypeE
}
