using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface of a data input (analyzer) channel.
	/// </summary>
	public interface IDataInScpiChannel : ISignalStateScpiChannel, IInputSignalStateScpiChannel
	{
		/// <summary>
		/// Begins a transaction for multiple changes.
		/// </summary>
		void BeginTransaction();

		/// <summary>
		/// Executes all pending changes in the transaction.
		/// </summary>
		void ExecuteTransaction();

		/// <summary>
		/// Event status enable mask. Bits set here decide which events are summarized in
		/// StatusByte.
		/// </summary>
		IInstrumentParameter<double> EventStatusEnable { get; }

		IInstrumentParameter<int> EventStatusRegister { get; }

		/// <summary>
		/// Issues the operation-complete request. OperationComplete then reports whether that flag
		/// has been raised.
		/// </summary>
		Action OperationCompleteCommand { get; }

		Func<bool> OperationComplete { get; }

		IInstrumentParameter<int> StatusByte { get; }

		/// <summary>
		/// Gets the instantaneous bit error ratios.
		/// </summary>
		IInstrumentParameter<ErrorRatios> InstantaneousBitErrorRate { get; }

		/// <summary>
		/// Gets the bit counters.
		/// </summary>
		IInstrumentParameter<Counters> BitCounter { get; }

		/// <summary>
		/// Synchronizes the analyzer once.
		/// </summary>
		Action SynchronizeOnce { get; }

		IInstrumentParameter<M8000SyncTypeE> SyncType { get; }

		IInstrumentParameterWithRange<double> SyncLossThreshold { get; }

		IInstrumentParameter<M8000SyncModeE> SyncMode { get; }

		IInstrumentParameterWithRange<int> DataPackedBitsPerByte { get; }

		IInstrumentParameter<string, int, int, byte[]> DataPattern { get; }

		#region Auto alignment
		/// <summary>
		/// The three actions match M8000AlignTypeE Full, Voltage and Time. AutoAlignAbort stops a
		/// running alignment.
		/// </summary>
		Action AutoAlignFull { get; }

		Action AutoAlignVoltage { get; }

		Action AutoAlignTime { get; }

		Action AutoAlignAbort { get; }

		/// <summary>
		/// Gets or sets the bit error ratio threshold used for alignment.
		/// </summary>
		IInstrumentParameterWithRange<double> AlignmentBerThreshold { get; }
		#endregion
	}
}
