namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Line coding options, which can be either NRZ, PAM3 or PAM4.
	/// </summary>
	public enum M8000LineCodingE
	{
		/// <summary>
		/// Non return to zero (NRZ).
		/// </summary>
		NRZ,
		/// <summary>
		/// Pulse amplitude modulation with 3 symbol levels (PAM3).
		/// </summary>
		PAM3,
		/// <summary>
		/// Pulse amplitude modulation - 4 symbol levels (PAM4).
		/// </summary>
		PAM4
	}
}
