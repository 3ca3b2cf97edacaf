namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with adjustable comparator sensitivity.
	/// </summary>
	public interface IM8000ComparatorSensitivity
	{
		/// <summary>
		/// Access to the comparator sensitivity parameters of this input channel.
		/// </summary>
		IComparatorSensitivityScpiChannel ComparatorSensitivityChannel { get; }
	}
}
