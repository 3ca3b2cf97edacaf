namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output coupling of the J-BERT facade.
	/// </summary>
	public enum JBertCouplingE
	{
		AC,
		DC
	}
}
