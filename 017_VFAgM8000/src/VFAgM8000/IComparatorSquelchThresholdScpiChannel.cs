namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the squelch threshold of an analyzer input.
	/// </summary>
	public interface IComparatorSquelchThresholdScpiChannel
	{
		IInstrumentParameter<M8000SquelchThresholdModeE> InputSquelchThresholdMode { get; }

		IInstrumentParameter<double> InputSquelchThresholdValue { get; }
	}
}
