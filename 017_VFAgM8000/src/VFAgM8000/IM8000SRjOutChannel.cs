namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel supporting spectrally flat random jitter.
	/// </summary>
	public interface IM8000SRjOutChannel
	{
		/// <summary>
		/// Access to the spectrally flat random jitter settings.
		/// </summary>
		ISRjScpiChannel SRjChannel { get; }
	}
}
