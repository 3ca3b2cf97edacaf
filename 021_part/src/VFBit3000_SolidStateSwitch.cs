/*
 * Extension methods that write raw calibration values for a solid-state switch channel: a trigger
 * threshold level and a delay pair. Both address the channel itself and format their numbers with
 * the invariant culture.
 */
using System.Globalization;
using TelbeRen.DormeDor;
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;
using TelbeRen.DormeDor.Logging;
using TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures;

namespace TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting {
	public static class VFBit3000SolidStateSwitchCalibration
	{
		public static void SetTriggerRawThreshold(this VFBit3000SolidStateSwitch solidStateSwitch, double thresholdLevel0to1)
		{
			solidStateSwitch.Parent.SendCommand(":CAL:SOL" + solidStateSwitch.ChannelIndex + ":TRIG:THR " + thresholdLevel0to1.ToString(CultureInfo.InvariantCulture));
		}

        public static void SetRawDelay(this VFBit3000SolidStateSwitch solidStateSwitch, double delaylineSeconds, int txDelay)
        {
            int channelIndex = solidStateSwitch.ChannelIndex;
            // The delay-line seconds come first and the integer tx delay second, so channel 1
            // sends ":CAL:SOL1:DEL 5E-10,2".
            solidStateSwitch.Parent.SendCommand(":CAL:SOL" + channelIndex + ":DEL " + delaylineSeconds.ToString(CultureInfo.InvariantCulture) + "," + txDelay.ToString(CultureInfo.InvariantCulture));
        }
    }
}
