namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel whose clock and data recovery (CDR) can be optimized.
	/// </summary>
	public interface IM8000CdrOptimizable
	{
		/// <summary>
		/// Runs CDR optimization on this channel's input.
		/// </summary>
		void OptimizeCdr();
	}
}
