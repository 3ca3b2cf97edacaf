namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for an output amplifier: state, levels, coupling, polarity, termination.
	/// </summary>
	public interface IAmplifierScpiChannel
	{
		IInstrumentParameter<bool> OutputState { get; }

		IInstrumentParameterWithRange<double> Amplitude { get; }

		IInstrumentParameterWithRange<double> Offset { get; }

		IInstrumentParameterWithRange<double> TerminationVoltage { get; }

		IInstrumentParameter<M8000CouplingE> OutputCoupling { get; }

		IInstrumentParameter<M8000PolarityE> OutputPolarity { get; }

		IInstrumentParameter<M8000TerminationModelE> TerminationModel { get; }
	}
}
