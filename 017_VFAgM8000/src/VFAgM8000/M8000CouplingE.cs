namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Signal coupling propriety that defines AC
	/// or DC coupling of channels.
	/// </summary>
	public enum M8000CouplingE
	{
		/// <summary>
		/// DC coupling.
		/// </summary>
		DC,
		/// <summary>
		/// AC coupling.
		/// </summary>
		AC
	} // enum M8000CouplingE
}
