namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Polarity of a data signal, either normal or inverted.
	/// </summary>
	public enum M8000PolarityE
	{
		/// <summary>
		/// No polarity inversion.
		/// </summary>
		NORMal,
		/// <summary>
		/// Polarity signal will be inverted.
		/// </summary>
		INVerted
	}
}
