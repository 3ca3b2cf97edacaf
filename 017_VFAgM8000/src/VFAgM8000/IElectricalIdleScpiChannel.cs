namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the electrical idle state.
	/// </summary>
	public interface IElectricalIdleScpiChannel
	{
		/// <summary>
		/// Electrical idle state of the output, as an ElectricalIdleStateE value.
		/// </summary>
		IInstrumentParameter<ElectricalIdleStateE> ElectricalIdleState { get; }
	}
}
