namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface of a PAM4 input channel.
	/// </summary>
	public interface IPam4InScpiChannel : IPam4ScpiChannel, ISelectableLineCodingScpiChannel
	{
		/// <summary>
		/// Three thresholds separate the four PAM4 levels: upper, middle and lower.
		/// </summary>
		IInstrumentParameterWithRange<double> UpperThreshold { get; }

		IInstrumentParameterWithRange<double> MiddleThreshold { get; }

		IInstrumentParameterWithRange<double> LowerThreshold { get; }
	}
}
