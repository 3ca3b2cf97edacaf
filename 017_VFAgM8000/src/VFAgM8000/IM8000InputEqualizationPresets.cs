namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with preset based equalization.
	/// </summary>
	public interface IM8000InputEqualizationPresets : IM8000InputEqualization
	{
		/// <summary>
		/// Preset equalization channel. The integer variant uses a ranged number instead.
		/// </summary>
		IInputEqualizationPresetsScpiChannel InputEqualizationChannel { get; }
	}
}
