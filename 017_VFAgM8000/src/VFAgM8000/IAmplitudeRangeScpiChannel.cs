namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the amplitude range of an output.
	/// </summary>
	public interface IAmplitudeRangeScpiChannel
	{
		IInstrumentParameter<bool> AmplitudeAutoRange { get; }

		IInstrumentParameter<M8000InstrumentDataOutAmpRangeE> AmplitudeRange { get; }
	}
}
