namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel with an amplifier.
	/// </summary>
	public interface IM8000AmplifierOutChannel
	{
		/// <summary>
		/// Access to the amplifier SCPI parameters of this output channel.
		/// </summary>
		IAmplifierScpiChannel AmplifierChannel { get; }
	}
}
