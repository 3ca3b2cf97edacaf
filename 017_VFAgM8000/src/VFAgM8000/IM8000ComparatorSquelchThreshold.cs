namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with a comparator squelch threshold.
	/// </summary>
	public interface IM8000ComparatorSquelchThreshold
	{
		/// <summary>
		/// Access to the comparator squelch threshold parameters of this input channel.
		/// </summary>
		IComparatorSquelchThresholdScpiChannel ComparatorSquelchThresholdChannel { get; }
	}
}
