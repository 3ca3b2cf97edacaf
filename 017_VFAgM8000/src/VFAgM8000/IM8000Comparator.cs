namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with a comparator.
	/// </summary>
	public interface IM8000Comparator
	{
		/// <summary>
		/// Access to the comparator SCPI parameters of this input channel.
		/// </summary>
		IComparatorScpiChannel ComparatorChannel { get; }
	}
}
