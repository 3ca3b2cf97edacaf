namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Operating modes for the M8000 adjustable ISI feature.
	/// </summary>
	public enum M8000IsiModeE
	{
		/// <summary>
		/// P1 mode, where the ISI propagation delay is constant.
		/// </summary>
		PONE,
		/// <summary>
		/// P2 mode, where the ISI insertion is calibrated both propagation delay and IL.
		/// </summary>
		PTWO
	}
}
