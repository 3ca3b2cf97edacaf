namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface common to PAM4 channels.
	/// </summary>
	public interface IPam4ScpiChannel : ISelectableLineCodingScpiChannel
	{
		IInstrumentParameter<M8000SymbolMappingE> SymbolMapping { get; }

		/// <summary>
		/// String form of a user-defined mapping, kept alongside SymbolMapping.
		/// </summary>
		IInstrumentParameter<string> CustomSymbolMapping { get; }
	}
}
