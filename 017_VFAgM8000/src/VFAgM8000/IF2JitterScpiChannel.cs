namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for F/2 jitter.
	/// </summary>
	public interface IF2JitterScpiChannel
	{
		/// <summary>
		/// Enables F/2 jitter. F2JitterAmplitude carries its own valid range.
		/// </summary>
		IInstrumentParameter<bool> F2JitterState { get; }

		IInstrumentParameterWithRange<double> F2JitterAmplitude { get; }
	}
}
