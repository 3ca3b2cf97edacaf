namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000Pam4InChannelExtensionMethods
	{
		/// <summary>
		/// Set the lower, middle and upper thresholds for discriminating
		/// the input symbols of the second Voltage pair.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="lowerThreshold"></param>
		/// <param name="middleThreshold"></param>
		/// <param name="upperThreshold"></param>
		public static void SetSymbolThresholds(this IM8000Pam4InChannel channel,
			double lowerThreshold, double middleThreshold, double upperThreshold)
		{
			// The three thresholds are written between BeginTransaction and ExecuteTransaction. If
			// a Set throws, ExecuteTransaction is not reached.
			channel.BeginTransaction();
			channel.Pam4InChannel.LowerThreshold.Set(lowerThreshold);
			channel.Pam4InChannel.MiddleThreshold.Set(middleThreshold);
			channel.Pam4InChannel.UpperThreshold.Set(upperThreshold);
			channel.ExecuteTransaction();
		}

	}
}
