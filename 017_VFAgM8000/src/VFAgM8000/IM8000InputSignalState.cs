namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel reporting its signal state.
	/// </summary>
	public interface IM8000InputSignalState : IM8000SignalState
	{
		/// <summary>
		/// Input-only state checks, added to those of the base signal state.
		/// </summary>
		IInputSignalStateScpiChannel InputSignalStateScpiChannel { get; }
	}
}
