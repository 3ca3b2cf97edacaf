using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for error insertion.
	/// </summary>
	public interface IErrorInsertionScpiChannel
	{
		IInstrumentParameter<bool> ErrorInsertionState { get; }

		/// <summary>
		/// Rate used while insertion is enabled. For example, RM6 is one error per million bits.
		/// </summary>
		IInstrumentParameter<M8000ErrorAddRatio> ErrorInsertionRatio { get; }

		/// <summary>
		/// Inserts a single bit error.
		/// </summary>
		Action InsertSingleBitError { get; }
	}
}
