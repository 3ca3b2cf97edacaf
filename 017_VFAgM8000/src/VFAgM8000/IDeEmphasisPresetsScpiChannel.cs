namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for de-emphasis presets.
	/// </summary>
	public interface IDeEmphasisPresetsScpiChannel
	{
		IInstrumentParameter<bool> DeEmphasisPresetEnable { get; }

		IInstrumentParameterWithRange<int> DeEmphasisPreset { get; }

		/// <summary>
		/// Indexed by register number, and each register holds an array of cursor values.
		/// </summary>
		IInstrumentParameter<int, double[]> DeEmphasisPresetRegister { get; }
	}
}
