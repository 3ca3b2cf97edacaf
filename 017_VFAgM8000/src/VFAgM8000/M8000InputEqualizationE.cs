namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Equalization presets for the M8000 input.
	/// </summary>
	public enum M8000InputEqualizationE
	{
		/// <summary>
		/// Equalization is off. The input application of the instrument provides no equalization.
		/// </summary>
		OFF,

		/// <summary>
		/// The numbered presets follow OFF, so P1 has the value 1.
		/// </summary>
		P1,

		P2,

		P3,

		P4,

		P5,

		P6,

		P7,

		P8,

		P9,

		P10
	}
}
