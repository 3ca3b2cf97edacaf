/*
 * Each method forwards one value to one parameter of InterferenceSourceChannel through Set, with
 * no range check and no transaction. Common mode and differential mode each have their own state,
 * amplitude and frequency source. The low and high frequency setters are not split by mode.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Sinusoidal common-mode and differential-mode interference of an output.
	/// </summary>
	public static class M8000InterferenceSourceExtensionMethods
	{
		/// <summary>
		/// The state is its own parameter, so setting an amplitude or source neither turns the
		/// interference on nor off.
		/// </summary>
		public static void SetInterferenceCommonModeState(this IM8000InterferenceSource channel, bool enable)
		{
			channel.InterferenceSourceChannel.CommonModeInterferenceState.Set(enable);
		}

		public static void SetInterferenceCommonModeAmplitude(this IM8000InterferenceSource channel, double amplitude)
		{
			channel.InterferenceSourceChannel.CommonModeInterferenceAmplitude.Set(amplitude);
		}

		/// <summary>
		/// Picks from M8000InterferenceFrequenceSourceE for common mode only; differential mode is
		/// set separately below.
		/// </summary>
		public static void SetInterferenceCommonModeSource(this IM8000InterferenceSource channel, M8000InterferenceFrequenceSourceE source)
		{
			channel.InterferenceSourceChannel.CommonModeInterferenceSource.Set(source);
		}

		public static void SetInterferenceDifferentialModeState(this IM8000InterferenceSource channel, bool enable)
		{
			channel.InterferenceSourceChannel.DifferentialModeInterferenceState.Set(enable);
		}

		public static void SetInterferenceDifferentialModeAmplitude(this IM8000InterferenceSource channel, double amplitude)
		{
			channel.InterferenceSourceChannel.DifferentialModeInterferenceAmplitude.Set(amplitude);
		}

		public static void SetInterferenceDifferentialModeSource(this IM8000InterferenceSource channel, M8000InterferenceFrequenceSourceE source)
		{
			channel.InterferenceSourceChannel.DifferentialModeInterferenceSource.Set(source);
		}

		/// <summary>
		/// Low and high frequency are two separate parameters, each set with its own Set call.
		/// </summary>
		public static void SetInterferenceLowFrequency(this IM8000InterferenceSource channel, double frequency)
		{
			channel.InterferenceSourceChannel.InterferenceLowFrequency.Set(frequency);
		}

		public static void SetInterferenceHighFrequency(this IM8000InterferenceSource channel, double frequency)
		{
			channel.InterferenceSourceChannel.InterferenceHighFrequency.Set(frequency);
		}
	}
}
