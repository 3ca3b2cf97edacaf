namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the control modes available for M8000 clock and data recovery (CDR) settings.
	/// </summary>
	/// <remarks>
	/// The CDR control mode determines how the phase detector optimization is performed during
	/// clock and data recovery operations. This affects the accuracy and well as the characteristics
	/// of the recovered clock signal.
	/// </remarks>
	public enum M8000CdrControlE
	{
		/// <summary>
		/// Manual control mode.
		/// </summary>
		MANual,
		/// <summary>
		/// Sequence controlled mode.
		/// </summary>
		SEQuence
	}
}
