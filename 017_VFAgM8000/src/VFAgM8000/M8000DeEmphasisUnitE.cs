namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the units available for De-Emphasis configuration.
	/// </summary>
	/// <remarks>
	/// The unit enum is used to specify whether de-emphasis values are represented in decibel (dB) or as percentage (%).
	/// </remarks>
	public enum M8000DeEmphasisUnitE
	{
		/// <summary>
		/// De-emphasis values measured in decibel (dB).
		/// </summary>
		DB,
		/// <summary>
		/// De-emphasis values measured in percentage (%).
		/// </summary>
		PCT
	}
}
