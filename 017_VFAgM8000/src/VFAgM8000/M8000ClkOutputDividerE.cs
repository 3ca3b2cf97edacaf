namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the clock output divider options for the Keysight M8000 series generator.
	/// </summary>
	/// <remarks>
	/// These values are used to configure the clock output dividers on the M8000 series generator,
	/// allowing for flexible clock signal generation with various division ratios.
	/// </remarks>
	public enum M8000ClkOutputDividerE
	{
		/// <summary>
		/// Clock output divider set to 1 (no division).
		/// </summary>
		DIV1,
		/// <summary>
		/// Clock output divider set to 2.
		/// </summary>
		DIV2,
		/// <summary>
		/// Clock output divider set to 4.
		/// </summary>
		DIV4,
		/// <summary>
		/// Clock output divider set to 8.
		/// </summary>
		DIV8,
		/// <summary>
		/// Clock output divider set to 10.
		/// </summary>
		DIV10,
		/// <summary>
		/// Clock output divider set to 16.
		/// </summary>
		DIV16,
		/// <summary>
		/// Clock output divider set to 20.
		/// </summary>
		DIV20,
		/// <summary>
		/// Clock output divider set to 24.
		/// </summary>
		DIV24,
		/// <summary>
		/// Clock output divider set to 30.
		/// </summary>
		DIV30,
		/// <summary>
		/// Clock output divider set to 32.
		/// </summary>
		DIV32,
		/// <summary>
		/// Clock output divider set to 40.
		/// </summary>
		DIV40,
		/// <summary>
		/// Clock output divider set to 50.
		/// </summary>
		DIV50,
		/// <summary>
		/// Clock output divider set to 64.
		/// </summary>
		DIV64,
		/// <summary>
		/// Clock output divider set to 66.
		/// </summary>
		DIV66,
		/// <summary>
		/// Clock output divider set to 80.
		/// </summary>
		DIV80
	}
}
