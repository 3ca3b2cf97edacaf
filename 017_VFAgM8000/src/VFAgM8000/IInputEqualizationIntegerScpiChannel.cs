namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for numeric input equalization.
	/// </summary>
	public interface IInputEqualizationIntegerScpiChannel
	{
		/// <summary>
		/// Numeric equalization level with its own range, unlike the preset-based variant.
		/// </summary>
		IInstrumentParameterWithRange<double> InputEqualization { get; }
	}
}
