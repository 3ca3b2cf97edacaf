namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for residual SSC jitter.
	/// </summary>
	public interface IRSscScpiChannel
	{
		IInstrumentParameter<bool> RSscState { get; }

		/// <summary>
		/// Amplitude and frequency carry no range, unlike most parameters here.
		/// </summary>
		IInstrumentParameter<double> RSscAmplitude { get; }

		IInstrumentParameter<double> RSscFrequency { get; }
	}
}
