namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Delay of an output.
	/// </summary>
	public static class M8000DelayChannelExtensionMethods
	{
		/// <summary>
		/// The delay is passed on as given; units and range are left to the Delay parameter.
		/// </summary>
		public static void SetDelay(this IM8000DelayChannel channel, double delay)
		{
			channel.DelayChannel.Delay.Set(delay);
		}
	}
}
