namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The data output a de-emphasis setting is for.
	/// </summary>
	public enum JBertDeemphasisOutputE
	{
		OUTPUT1,
		OUTPUT2
	}
}
