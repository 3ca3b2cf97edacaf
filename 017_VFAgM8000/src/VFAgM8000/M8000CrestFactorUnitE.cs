namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Unit of the random interference crest factor.
	/// </summary>
	public enum M8000CrestFactorUnitE
	{
		/// <summary>
		/// Linear crest factor unit.
		/// </summary>
		LIN,
		/// <summary>
		/// Logarithmic crest factor unit.
		/// </summary>
		LOG
	} // enum M8000CrestFactorUnitE
}
