namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with numeric equalization.
	/// </summary>
	public interface IM8000InputEqualizationInteger : IM8000InputEqualization
	{
		/// <summary>
		/// Numeric equalization channel. The presets variant uses an enum instead.
		/// </summary>
		IInputEqualizationIntegerScpiChannel InputEqualizationChannel { get; }
	}
}
