namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Modes of an interference output.
	/// </summary>
	public enum InterferenceMode
	{
		/// <summary>
		/// Interference is off.
		/// </summary>
		OFF,
		/// <summary>
		/// Common mode interference.
		/// </summary>
		COMM,
		/// <summary>
		/// Differential mode interference.
		/// </summary>
		DIFF
	}
}
