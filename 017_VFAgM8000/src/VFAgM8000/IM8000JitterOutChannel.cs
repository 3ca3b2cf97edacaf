namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel with jitter generation.
	/// </summary>
	public interface IM8000JitterOutChannel
	{
		/// <summary>
		/// Access to the jitter SCPI parameters of this output channel.
		/// </summary>
		IJitterScpiChannel JitterChannel { get; }
	}
}
