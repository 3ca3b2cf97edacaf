namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The levels of a differential output: amplitude, offset, and how it is terminated.
	/// </summary>
	public class VFLevels
	{
		public double OutDifferentialAmplitude { get; set; }

		public double OutOffset { get; set; }

		public double TerminationVoltage { get; set; }

		public TerminationModeE TerminationMode { get; set; }
	}
}
