namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Specifies the low-pass filter cutoff frequency for Bounded Uncorrelated Jitter.
	/// </summary>
	public enum M8000BUJFilterTypeE
	{
		/// <summary>
		/// 50 MHz low-pass filter cutoff for BUJ jitter.
		/// </summary>
		LP50,

		/// <summary>
		/// 100 MHz low-pass filter cutoff for BUJ jitter.
		/// </summary>
		LP100,

		/// <summary>
		/// 200 MHz low-pass filter cutoff for BUJ jitter.
		/// </summary>
		LP200
	} // M8000BUJFilterTypeE
}
