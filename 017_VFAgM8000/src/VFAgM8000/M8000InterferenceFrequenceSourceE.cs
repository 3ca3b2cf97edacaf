namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines where the interference frequency source will be directed to.
	/// </summary>
	public enum M8000InterferenceFrequenceSourceE
	{
		/// <summary>
		/// Low Frequency Interference Source 1 is enabled per channel to be used with corresponding CML channel.
		/// </summary>
		LFRequency,
		/// <summary>
		/// High Frequency Interference Source 2 is enabled for non-CML DATA _OUT channel.
		/// </summary>
		HFRequency
	}
}
