/*
 * Holds serializable audio stream settings: sample rate, sample size, clock accuracy, duty cycles
 * for zero and one bits, and per-channel tone frequencies. The constructor fills each of these
 * with a default.
 */
using System;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
	[Serializable]
	public class VFAudioData
	{
		public VFSampleFreqeuncyE	SampleRate;
		public VFSampleSizeE		SampleSize;
		public VFClockAccuracyE		ClockAccuracy;
		public VFDiffEarcDutyCycleE	 ZeroBitDutyCycle;
		public VFDiffEarcDutyCycleE		 OneBitDutyCycle;

		public int ChannelAFrequency;
		public int ChannelBFrequency;
		public VFAudioChannelFreqE[] ChannelFrequency;

		public VFAudioData()
		{
			SampleRate = VFSampleFreqeuncyE.F32kHz;
			SampleSize = VFSampleSizeE.S20Bit;
			ClockAccuracy = VFClockAccuracyE.Level2_1000ppm;
			ZeroBitDutyCycle = VFDiffEarcDutyCycleE.DC40;
			OneBitDutyCycle = VFDiffEarcDutyCycleE.DC60;
			ChannelAFrequency = 1000;
			ChannelBFrequency = 500;
			// Eight per-channel entries, each holding the enum's zero value until assigned.
			ChannelFrequency = new VFAudioChannelFreqE[8];
		}
	}
}
