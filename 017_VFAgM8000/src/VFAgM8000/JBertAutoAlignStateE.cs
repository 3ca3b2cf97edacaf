namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// State of an auto alignment.
	/// </summary>
	public enum JBertAutoAlignStateE
	{
		RUNNING,
		SUCCESFUL,
		UNSUCCESFUL,
		INTERRUPTED
	}
}
