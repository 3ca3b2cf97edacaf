namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel with adjustable transition time.
	/// </summary>
	public interface IM8000AdjustableTransitionTime
	{
		/// <summary>
		/// Access to the transition time SCPI parameters of this channel.
		/// </summary>
		IAdjustableTransitionTimeScpiChannel TransitionTimeChannel { get; }
	}
}
