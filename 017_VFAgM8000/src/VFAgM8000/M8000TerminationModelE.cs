namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Termination model of an output or input.
	/// </summary>
	public enum M8000TerminationModelE
	{
		BALanced,
		UNBalanced
	}
}
