namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel supporting F/2 jitter.
	/// </summary>
	public interface IM8000F2JitterOutChannel
	{
		IF2JitterScpiChannel F2JitterChannel { get; }

		/// <summary>
		/// Check this before setting F2JitterState on this channel.
		/// </summary>
		bool CanSetF2JitterState { get; }
	}
}
