namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000InputSignalStateExtensionMehtods
	{

		/// <summary>
		/// Checks if input is receiving signal and
		/// if operation is valid.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static bool IsDataLoss(this IM8000InputSignalState channel)
		{
			// A disconnected channel reports no loss. A channel that is not running counts as data
			// loss without a further query.
			if (!channel.Connected)
				return false;
			if (!channel.SignalStateScpiChannel.IsRunning())
				return true;
			return channel.InputSignalStateScpiChannel.HasDataLoss();
		}


		/// <summary>
		/// Checks if input is receiving signal and
		/// if operation is valid.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static bool IsSyncLoss(this IM8000InputSignalState channel)
		{
			// Same order as IsDataLoss. Disconnected returns false, not running returns true, and
			// only otherwise is sync loss queried.
			if (!channel.Connected)
				return false;
			if (!channel.SignalStateScpiChannel.IsRunning())
				return true;
			return channel.InputSignalStateScpiChannel.HasSyncLoss();
		}
	}
}
