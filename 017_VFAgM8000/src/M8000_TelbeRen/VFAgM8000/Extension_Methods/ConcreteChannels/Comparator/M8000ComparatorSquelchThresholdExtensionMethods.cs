namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Mode and value go out in two separate calls with no transaction around them, and neither
	/// call checks the other.
	/// </summary>
	public static class M8000ComparatorSquelchThresholdExtensionMethods
	{


		/// <summary>
		/// Sets the squelch threshold mode
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="squelchThresholdMode"></param>
		public static void SetInputSquelchThresholdMode(this IM8000ComparatorSquelchThreshold channel, M8000SquelchThresholdModeE squelchThresholdMode)
		{
			channel.ComparatorSquelchThresholdChannel.InputSquelchThresholdMode.Set(squelchThresholdMode);
		}

		/// <summary>
		/// Set the value for the squelched threshold
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="squelchThresholdValue"></param>
		public static void SetInputSquelchThresholdValue(this IM8000ComparatorSquelchThreshold channel, double squelchThresholdValue)
		{
			channel.ComparatorSquelchThresholdChannel.InputSquelchThresholdValue.Set(squelchThresholdValue);
		}




	}
}
