namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the available edge slopes for CIN A or CIN B input in pattern capture mode for M8000 instruments.
	/// </summary>
	/// <remarks>
	/// The M8070A software uses pattern capture mode for the analyzer, which lets you capture bit patterns
	/// based on the captured data signal. When the captured data signal reaches the configured pattern,
	/// the device under test can trigger the M8020A pattern trigger using the configured CIN A edge slope.
	/// This allows precise timing control for pattern-based measurements.
	/// </remarks>
	public enum M8000PatternCaptureSlopeE
	{
		/// <summary>
		/// Positive edge on the CIN A or CIN B input.
		/// </summary>
		POS,
		/// <summary>
		/// Negative edge on the CIN A or CIN B input.
		/// </summary>
		NEG
	}
}
