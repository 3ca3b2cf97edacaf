/*
 * Extension methods that each pass one value to a setting of the channel's SRjChannel through its
 * Set method: whether spectrally distributed random jitter is on, its two amplitudes, and whether
 * its low-pass filter is on.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Spectrally distributed random jitter (sRJ) of an output.
	/// </summary>
	public static class M8000SRjOutChannelExtensionMethods
	{
		public static void SetSpectralRandomJitterState(this IM8000SRjOutChannel channel, bool enable)
		{
			channel.SRjChannel.SRjState.Set(enable);
		}

		public static void SetSpectralRandomJitterAmplitude1(this IM8000SRjOutChannel channel, double amplitude)
		{
			channel.SRjChannel.SRjAmplitude1.Set(amplitude);
		}

		public static void SetSpectralRandomJitterAmplitude2(this IM8000SRjOutChannel channel, double amplitude)
		{
			channel.SRjChannel.SRjAmplitude2.Set(amplitude);
		}

		public static void SetSpectralRandomJitterLowPassFilterState(this IM8000SRjOutChannel channel, bool enable)
		{
			channel.SRjChannel.SRjLowPassFilterState.Set(enable);
		}
	}
}
