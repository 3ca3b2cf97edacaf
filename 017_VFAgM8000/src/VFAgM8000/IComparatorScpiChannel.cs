namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the comparator of an analyzer input.
	/// </summary>
	public interface IComparatorScpiChannel
	{
		IInstrumentParameter<M8000InputCompareModeE> InputCompareMode { get; }

		IInstrumentParameter<M8000PolarityE> InputPolarity { get; }

		IInstrumentParameterWithRange<double> InputSamplingEdgeDelay { get; }
	}
}
