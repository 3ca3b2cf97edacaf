namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the clock source options for the Keysight M8000 modules.
	/// </summary>
	/// <remarks>
	/// The clock source determines how the instrument generates its clock signal.
	/// </remarks>
	public enum M8000ClockSourceE
	{
		/// <summary>
		/// Internal clock.
		/// </summary>
		INTernal,
		/// <summary>
		/// Reference clock.
		/// </summary>
		REFerence,
		/// <summary>
		/// Direct clock input. It sits between REFerence and CMULtiplier, so its numeric value is
		/// 2.
		/// </summary>
		DIRect,
		/// <summary>
		/// Clock multiplier.
		/// </summary>
		CMULtiplier,
		/// <summary>
		/// Clock from the data (M8062A at the data module's rate).
		/// </summary>
		Data
	}
}
