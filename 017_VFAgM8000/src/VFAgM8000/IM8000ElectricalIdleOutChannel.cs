namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel supporting electrical idle.
	/// </summary>
	public interface IM8000ElectricalIdleOutChannel
	{
		/// <summary>
		/// Access to the electrical idle state of this output channel.
		/// </summary>
		IElectricalIdleScpiChannel ElectricalIdleChannel { get; }
	}
}
