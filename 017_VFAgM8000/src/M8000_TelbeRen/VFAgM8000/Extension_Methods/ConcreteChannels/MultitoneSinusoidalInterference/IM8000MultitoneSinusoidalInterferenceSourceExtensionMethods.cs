/*
 * Builds M8000AwgSinusoidalInterferenceSource wrappers over one of two parameter sets on the
 * channel's MultitoneSinusoidalInterferenceChannel: the suffix-1 set for the first source, the
 * suffix-2 set for the second. Each call returns a new wrapper that holds the parameter objects
 * passed to it. Two wrappers made for the same source therefore work on the same parameter
 * objects.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000MultitoneSinusoidalInterferenceSourceExtensionMethods
	{

		/// <summary>
		///  Generates the first sinusoidal interference source.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static M8000AwgSinusoidalInterferenceSource GenerateSinusoidalInterferenceSource1(
			this IM8000MultitoneSinusoidalInterferenceSource channel)
		{

			// Amplitude comes before frequency to match the constructor's parameter order, which
			// differs from the order the wrapper stores its fields in.
			return new M8000AwgSinusoidalInterferenceSource(
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceOutputState1,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceMode1,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceAmplitude1,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceFrequency1,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferencePhase1
				);
		}

		/// <summary>
		///  Generates the second sinusoidal interference source.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static M8000AwgSinusoidalInterferenceSource GenerateSinusoidalInterferenceSource2(
			this IM8000MultitoneSinusoidalInterferenceSource channel)
		{

			return new M8000AwgSinusoidalInterferenceSource(
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceOutputState2,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceMode2,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceAmplitude2,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferenceFrequency2,
				channel.MultitoneSinusoidalInterferenceChannel.SinusoidalInterferencePhase2
				);
		}

	}

}
