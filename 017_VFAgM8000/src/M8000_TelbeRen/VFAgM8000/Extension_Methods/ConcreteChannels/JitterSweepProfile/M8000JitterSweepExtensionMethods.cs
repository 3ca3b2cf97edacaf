namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Wrappers over the jitter sweep parameters of a channel. Each call is its own read or write,
	/// with no transaction, so configuring a sweep costs one instrument access per setter.
	/// </summary>
	public static class M8000JitterSweepExtensionMethods
	{
		public static bool GetJitterSweepState(this IM8000JitterSweep channel)
		{
			return channel.JitterSweepChannel.JitterSweepState.Get();
		}


		/// <summary>
		/// Set the state of jitter sweep for channel.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="enable"></param>
		public static void SetJitterSweepState(this IM8000JitterSweep channel, bool enable)
		{
			channel.JitterSweepChannel.JitterSweepState.Set(enable);
		}

		/// <summary>
		/// Sets the time duration for the current step in time-domain jitter sweep method.
		/// </summary>
		/// <param name="time"></param>
		public static void SetJitterSweepTime(this IM8000JitterSweep channel, double time)
		{
			// The time applies per step, so the total sweep duration grows with the number of
			// steps set below.
			channel.JitterSweepChannel.JitterSweepTime.Set(time);
		}



		/// <summary>
		/// Sets the number of sweep steps for the selected channel.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="steps"></param>
		public static void SetJitterSweepNumberOfSteps(this IM8000JitterSweep channel, int steps)
		{
			// The step count is passed unchanged, and zero or negative values are not rejected
			// here.
			channel.JitterSweepChannel.JitterSweepSteps.Set(steps);
		}


		/// <summary>
		/// Sets the jitter sweep amplitude mode for the selected channel.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="amplitudeMode"></param>
		public static void SetJitterSweepLevelMode(this IM8000JitterSweep channel, M8000JitterSweepAmplitudeModeE amplitudeMode)
		{
			channel.JitterSweepChannel.JitterSweepLevelMode.Set(amplitudeMode);
		}


		/// <summary>
		/// Sets the amplitude for the internally generated JTOL test signal.
		/// </summary>
		/// <returns></returns>
		public static void SetJitterSweepLevel(this IM8000JitterSweep channel, double level)
		{
			channel.JitterSweepChannel.JitterSweepLevel.Set(level);
		}


		/// <summary>
		/// Sets the start frequency of the internally generated jitter modulation for jitter sweep
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="frequency"></param>
		public static void SetJitterSweepStartFrequency(this IM8000JitterSweep channel, double frequency)
		{
			// Start and stop frequency are written by separate calls. This class does not check
			// that start lies below stop.
			channel.JitterSweepChannel.JitterSweepStartFrequency.Set(frequency);
		}


		/// <summary>
		/// Gets the stop frequency of the internally generated jitter modulation for jitter sweep
		/// </summary>
		/// <returns></returns>
		public static double GetJitterSweepStopFrequency(this IM8000JitterSweep channel)
		{
			return channel.JitterSweepChannel.JitterSweepStopFrequency.Get();
		}


		/// <summary>
		/// Sets the stop frequency of the internally generated jitter modulation for jitter sweep
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="frequency"></param>
		public static void SetJitterSweepStopFrequency(this IM8000JitterSweep channel, double frequency)
		{
			channel.JitterSweepChannel.JitterSweepStopFrequency.Set(frequency);
		}


		/// <summary>
		/// Select the file (relative path) to be used for the jitter sweep profile
		/// </summary>
		/// <param name="profileFile"></param>
		public static void SelectJitterSweepDataFile(this IM8000JitterSweep channel, string profileFile)
		{
			// The relative path is passed through unchanged and is not checked for existence.
			channel.JitterSweepChannel.JitterSweepDataFile.Set(profileFile);
		}

		/// <summary>
		/// Gets the step distance of the jitter sweep steps
		/// </summary>
		/// <returns></returns>
		public static M8000JitterSweepDistanceE GetJitterSweepStepDistance(this IM8000JitterSweep channel)
		{
			// Read and write of the step distance use the same parameter, so a Get after a Set
			// returns what the instrument accepted.
			return channel.JitterSweepChannel.JitterSweepDistance.Get();
		}

		/// <summary>
		/// Sets the step distance of the jitter sweep steps
		/// </summary>
		public static void SetJitterSweepStepDistance(this IM8000JitterSweep channel, M8000JitterSweepDistanceE stepDistance)
		{
			channel.JitterSweepChannel.JitterSweepDistance.Set(stepDistance);

		}
	}
}
