namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel with adjustable delay.
	/// </summary>
	public interface IM8000DelayChannel
	{
		/// <summary>
		/// Access to the delay SCPI parameter of this channel.
		/// </summary>
		IDelayScpiChannel DelayChannel { get; }
	}
}
