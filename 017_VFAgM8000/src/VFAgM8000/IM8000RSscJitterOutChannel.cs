namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel supporting residual SSC jitter.
	/// </summary>
	public interface IM8000RSscJitterOutChannel
	{
		/// <summary>
		/// Access to the residual SSC jitter settings of this output.
		/// </summary>
		IRSscScpiChannel RSscChannel { get; }
	}
}
