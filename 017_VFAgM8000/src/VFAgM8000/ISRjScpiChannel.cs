namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for spectrally flat random jitter.
	/// </summary>
	public interface ISRjScpiChannel
	{
		IInstrumentParameter<bool> SRjState { get; }

		/// <summary>
		/// Two amplitude settings, each with its own range.
		/// </summary>
		IInstrumentParameterWithRange<double> SRjAmplitude1 { get; }

		IInstrumentParameterWithRange<double> SRjAmplitude2 { get; }

		IInstrumentParameter<bool> SRjLowPassFilterState { get; }
	}
}
