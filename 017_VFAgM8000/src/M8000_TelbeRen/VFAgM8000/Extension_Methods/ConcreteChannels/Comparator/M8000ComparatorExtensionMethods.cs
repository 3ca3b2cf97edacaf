namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Thin wrappers over the comparator parameters of a channel. Each call reads or writes exactly
	/// one value.
	/// </summary>
	public static class M8000ComparatorExtensionMethods
	{
		///Set input sampling edge delay for certain channel.
		/// <param name="channel">M8000 channel</param>
		/// <param name="delay"></param>
		public static void SetInputSamplingEdgeDelay(this IM8000Comparator channel, double delay)
		{
			// The delay is passed through unchanged, and any limit is enforced by the parameter.
			channel.ComparatorChannel.InputSamplingEdgeDelay.Set(delay);
		}

		/// <summary>
		/// Gets the input sampling edge delay for certain channel
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static double GetInputSamplingEdgeDelay(this IM8000Comparator channel)
		{
			return channel.ComparatorChannel.InputSamplingEdgeDelay.Get();
		}

		/// <summary>
		/// Sets the input polarity.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="polarity"></param>
		public static void SetInputPolarity(this IM8000Comparator channel, M8000PolarityE polarity)
		{
			channel.ComparatorChannel.InputPolarity.Set(polarity);
		}


		/// <summary>
		/// Sets the input compare mode.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="compareMode"></param>
		public static void SetInputCompareMode(this IM8000Comparator channel, M8000InputCompareModeE compareMode)
		{
			channel.ComparatorChannel.InputCompareMode.Set(compareMode);

		}



	}
}
