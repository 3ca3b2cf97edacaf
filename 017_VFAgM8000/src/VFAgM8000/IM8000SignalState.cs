namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel reporting its signal state.
	/// </summary>
	public interface IM8000SignalState
	{
		/// <summary>
		/// Whether the channel is connected, kept apart from the SCPI state checks.
		/// </summary>
		bool Connected { get; }

		ISignalStateScpiChannel SignalStateScpiChannel { get; }
	}
}
