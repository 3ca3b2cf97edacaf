namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the SSC modulation type for M8000 clock generator configuration.
	/// </summary>
	/// <remarks>
	/// SSC type determines whether the spread spectrum clocking modulation is applied as
	/// downspread/upspread or centerspread to the clock signal.
	/// </remarks>
	public enum M8000SscTypeE
	{
		/// <summary>
		/// Specifies downspread/upspread type of SSC modulation.
		/// </summary>
		DOWNspread,
		/// <summary>
		/// Specifies centerspread type of SSC modulation.
		/// </summary>
		CENTerspread,
		/// <summary>
		/// Specifies asymmetric SSC modulation (explicit up and down deviation).
		/// </summary>
		ASYMmetric,
		/// <summary>
		/// Specifies upspread type of SSC modulation.
		/// </summary>
		UPspread
	}
}
