/*
 * Extension methods give an IM8000RSscJitterOutChannel get and set access to its residual SSC
 * state, amplitude and frequency. Each method goes through the channel's RSscChannel and forwards
 * to the matching parameter's Get or Set, so the methods keep no state and add no checks of their
 * own.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Residual spread spectrum clocking (rSSC) of an output.
	/// </summary>
	public static class M8000RSscJitterOutChannelExtensionMethods
	{
		public static bool GetResidualSscState(this IM8000RSscJitterOutChannel channel)
		{
			return channel.RSscChannel.RSscState.Get();
		}

		public static void SetResidualSscState(this IM8000RSscJitterOutChannel channel, bool enable)
		{
			channel.RSscChannel.RSscState.Set(enable);
		}

		public static double GetResidualSscAmplitude(this IM8000RSscJitterOutChannel channel)
		{
			return channel.RSscChannel.RSscAmplitude.Get();
		}

		public static void SetResidualSscAmplitude(this IM8000RSscJitterOutChannel channel, double amplitude)
		{
			channel.RSscChannel.RSscAmplitude.Set(amplitude);
		}

		public static void SetResidualSscFrequency(this IM8000RSscJitterOutChannel channel, double frequency)
		{
			channel.RSscChannel.RSscFrequency.Set(frequency);
		}
	}
}
