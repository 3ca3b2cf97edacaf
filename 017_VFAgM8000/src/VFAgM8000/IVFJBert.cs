namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A J-BERT with the N4903 style interface (levels per output, jitter distribution, SSC, analyzer, patterns).
	/// </summary>
	public interface IVFJBert
	{
	}
}
