namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface of a PAM4 output channel.
	/// </summary>
	public interface IPam4OutScpiChannel : IPam4ScpiChannel, ISelectableLineCodingScpiChannel
	{
		IInstrumentParameter<bool> PreCoder { get; }

		/// <summary>
		/// Levels for symbols 2 and 1, each an integer with its own range.
		/// </summary>
		IInstrumentParameterWithRange<int> Symbol2Level { get; }

		IInstrumentParameterWithRange<int> Symbol1Level { get; }
	}
}
