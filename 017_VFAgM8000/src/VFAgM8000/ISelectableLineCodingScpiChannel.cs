namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for a selectable line coding.
	/// </summary>
	public interface ISelectableLineCodingScpiChannel
	{
		/// <summary>
		/// NRZ, PAM3 or PAM4 coding of the channel's symbols.
		/// </summary>
		IInstrumentParameter<M8000LineCodingE> LineCoding { get; }
	}
}
