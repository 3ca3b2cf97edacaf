using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the state of an input signal.
	/// </summary>
	public interface IInputSignalStateScpiChannel
	{
		/// <summary>
		/// Each member is a delegate that is evaluated on call, not a stored flag.
		/// </summary>
		Func<bool> HasDataLoss { get; }

		Func<bool> HasSyncLoss { get; }

		Func<bool> HasSymbolAlignmentLoss { get; }

		Func<bool> HasError { get; }

		Func<bool> IsCdrUnlocked { get; }
	}
}
