namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000SignalStateChannelExtensionMehtods
	{

		/// <summary>
		/// Checks if input is receiving signal and
		/// if operation is valid.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static bool IsClockLoss(this IM8000SignalState channel)
		{
			// Disconnected returns false. Not running returns true without querying the clock
			// state.
			if (!channel.Connected)
				return false;
			if (!channel.SignalStateScpiChannel.IsRunning())
				return true;
			return channel.SignalStateScpiChannel.HasClockLoss();
		}

	}

}
