namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with a terminated comparator.
	/// </summary>
	public interface IM8000ComparatorTerminated
	{
		/// <summary>
		/// Access to the terminated comparator parameters of this input channel.
		/// </summary>
		IComparatorTerminatedScpiChannel ComparatorTerminatedChannel { get; }
	}
}
