namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for preset based input equalization.
	/// </summary>
	public interface IInputEqualizationPresetsScpiChannel
	{
		/// <summary>
		/// Equalization is picked from fixed presets: OFF, or P1 to P10.
		/// </summary>
		IInstrumentParameter<M8000InputEqualizationE> InputEqualization { get; }
	}
}
