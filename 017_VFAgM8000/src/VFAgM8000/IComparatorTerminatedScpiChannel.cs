namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the termination of an analyzer input.
	/// </summary>
	public interface IComparatorTerminatedScpiChannel
	{
		IInstrumentParameterWithRange<double> InputCommonModeVoltage { get; }

		IInstrumentParameter<M8000CouplingE> InputCoupling { get; }

		IInstrumentParameter<M8000TerminationModelE> InputTerminationModel { get; }
	}
}
