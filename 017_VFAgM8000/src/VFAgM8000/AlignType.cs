namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The alignment an analyzer runs: best BER point, or the centre of the eye in time or voltage.
	/// </summary>
	public enum AlignType
	{
		OptimizeBER,
		TimeCenter,
		VoltageCenter
	}
}
