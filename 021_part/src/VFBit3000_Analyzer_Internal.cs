/*
 * Extension methods that calibrate an analyzer channel through its parent instrument. One sends a
 * raw threshold, and two query the stored calibration date and temperature. Every command embeds
 * the analyzer's ChannelIndex.
 */
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting {
	public static class VFBit3000AnalyzerCalibration
	{
		public static void SetRawThreshold(this VFBit3000Analyzer analyzerInput, double threshold)
		{
			// The invariant culture keeps a dot as the decimal separator in any locale, so index 1
			// with 0.25 sends ":CAL:ANA1:THR 0.25".
			analyzerInput.Parent.SendCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, ":CAL:ANA{0}:THR {1}", analyzerInput.ChannelIndex, threshold));
		}

		public static System.DateTime GetCalDate(this VFBit3000Analyzer analyzerInput)
		{
			return VFBit3000InternalCalibration.CalDateToDateTime(analyzerInput.Parent.QueryString(
				":ANA" + analyzerInput.ChannelIndex + ":CAL:DATE?"
			));
		}

		public static double GetCalTemperature(this VFBit3000Analyzer analyzerInput)
		{
			return analyzerInput.Parent.QueryDouble("Analyzer cal temperature",
				":ANA" + analyzerInput.ChannelIndex + ":CAL:TEMP?"
			);
		}
	}
}
