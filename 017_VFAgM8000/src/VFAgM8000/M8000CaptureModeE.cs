namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the capture modes available for Keysight M8000 series pattern triggers.
	/// </summary>
	/// <remarks>
	/// The capture mode determines when the pattern trigger generates a trigger signal 
	/// based on the incoming data pattern. Different modes allow for various triggering 
	/// scenarios including immediate triggering, error-based triggering, and clock-in triggering.
	/// </remarks>
	public enum M8000CaptureModeE
	{
		/// <summary>
		/// Immediate trigger mode. The trigger is generated as soon as 
		/// the data pattern is recognized without waiting for additional conditions.
		/// </summary>
		IMM,

		/// <summary>
		/// Error trigger mode. The trigger is generated when a bit error 
		/// is detected in the received data pattern (as opposed to the transmitted pattern).
		/// </summary>
		ERR,

		/// <summary>
		/// Clock in A trigger mode. The trigger is generated on the first clock edge 
		/// after the data pattern is recognized, using clock input A.
		/// </summary>
		CINA,

		/// <summary>
		/// Clock in B trigger mode. The trigger is generated on the first clock edge 
		/// after the data pattern is recognized, using clock input B.
		/// </summary>
		CINB
	}
}
