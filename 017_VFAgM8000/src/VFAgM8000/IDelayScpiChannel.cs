namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the channel delay.
	/// </summary>
	public interface IDelayScpiChannel
	{
		/// <summary>
		/// Carries its own valid range, so a delay can be checked before it is set.
		/// </summary>
		IInstrumentParameterWithRange<double> Delay { get; }
	}
}
