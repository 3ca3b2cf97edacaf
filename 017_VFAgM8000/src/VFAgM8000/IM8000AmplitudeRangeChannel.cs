namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel with selectable amplitude range.
	/// </summary>
	public interface IM8000AmplitudeRangeChannel
	{
		/// <summary>
		/// Access to the amplitude range SCPI parameters of this channel.
		/// </summary>
		IAmplitudeRangeScpiChannel AmplitudeRangeChannel { get; }
	}
}
