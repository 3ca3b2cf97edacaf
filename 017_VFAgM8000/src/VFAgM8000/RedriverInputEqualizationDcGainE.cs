namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// DC gain of the M8047A input equalization.
	/// </summary>
	public enum RedriverInputEqualizationDcGainE
	{
		HIGH
	}
}
