namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the adjustable ISI.
	/// </summary>
	public interface IIsiScpiChannel
	{
		/// <summary>
		/// ISI changes can be staged with BeginTransaction and sent together with
		/// ExecuteTransaction.
		/// </summary>
		IInstrumentParameter<bool> IsiState { get; }

		/// <summary>
		/// PONE keeps propagation delay constant. PTWO calibrates both propagation delay and
		/// insertion loss.
		/// </summary>
		IInstrumentParameter<M8000IsiModeE> IsiMode { get; }

		IInstrumentParameterWithRange<double> IsiFrequency1 { get; }

		IInstrumentParameterWithRange<double> IsiFrequency2 { get; }

		IInstrumentParameterWithRange<double> IsiInsertionLoss1 { get; }

		IInstrumentParameterWithRange<double> IsiInsertionLoss2 { get; }

		IInstrumentParameter<M8000InstrumentIsiPresetE> IsiPreset { get; }

		/// <summary>
		/// Begins a transaction for multiple ISI changes.
		/// </summary>
		void BeginTransaction();

		/// <summary>
		/// Executes all pending ISI changes in the transaction.
		/// </summary>
		void ExecuteTransaction();
	}
}
