namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the sensitivity of an analyzer input.
	/// </summary>
	public interface IComparatorSensitivityScpiChannel
	{
		IInstrumentParameter<M8000SensitivityE> InputSensitivity { get; }
	}
}
