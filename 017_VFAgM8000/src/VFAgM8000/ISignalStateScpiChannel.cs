using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the state of a signal.
	/// </summary>
	public interface ISignalStateScpiChannel
	{
		Func<bool> IsRunning { get; }

		/// <summary>
		/// Unlike IsRunning, this waits for the running state and returns whether it was reached.
		/// </summary>
		Func<bool> WaitForRunning { get; }

		Func<bool> HasClockLoss { get; }

		Func<bool> HasOverload { get; }
	}
}
