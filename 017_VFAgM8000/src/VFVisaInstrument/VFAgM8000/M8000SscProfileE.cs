namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the spectrum shaping profiles for spread spectrum clocking (SSC) in M8000 series instruments.
	/// </summary>
	/// <remarks>
	/// SSC profiles control how the clock frequency is modulated over time in order to spread the
	/// clock spectrum and scatter the energy, thereby reducing the EMI in the transmit channel.
	/// </remarks>
	public enum M8000SscProfileE
	{
		/// <summary>
		/// Sawtooth profile linear down sweep.
		/// </summary>
		SAWtooth,
		/// <summary>
		/// Sawtooth upward linear ramp.
		/// </summary>
		INVsawtooth,
		/// <summary>
		/// Triangular or center spread profile.
		/// </summary>
		TRIangular,
		/// <summary>
		/// Hershey kiss profile.
		/// </summary>
		HKISs,
		/// <summary>
		/// Arbitrary profile from a shape file.
		/// </summary>
		ARBitrary,
	}
}
