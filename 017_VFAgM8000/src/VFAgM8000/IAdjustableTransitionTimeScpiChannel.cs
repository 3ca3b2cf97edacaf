namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the transition time of an output.
	/// </summary>
	public interface IAdjustableTransitionTimeScpiChannel
	{
		IInstrumentParameterWithRange<M8000TransitionTimeE> TransitionTime { get; }
	}
}
