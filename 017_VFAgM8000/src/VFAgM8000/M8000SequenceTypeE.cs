namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Whether a sequence is for the generator or the analyzer.
	/// </summary>
	public enum M8000SequenceTypeE
	{
		Generator,
		Analyzer
	}
}
