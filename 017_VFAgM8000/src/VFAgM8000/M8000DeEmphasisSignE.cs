namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the sign options for De-Emphasis configuration.
	/// </summary>
	/// <remarks>
	/// The sign enum is used to specify whether a de-emphasis value should be positive or negative.
	/// </remarks>
	public enum M8000DeEmphasisSignE
	{
		/// <summary>
		/// Positive de-emphasis value.
		/// </summary>
		pos,
		/// <summary>
		/// Negative de-emphasis value.
		/// </summary>
		neg
	}
}
