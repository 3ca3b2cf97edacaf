namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The channel errors are added to.
	/// </summary>
	public enum JBertErrorAdditionChannelE
	{
		CHANNEL1,
		CHANNEL2
	}
}
