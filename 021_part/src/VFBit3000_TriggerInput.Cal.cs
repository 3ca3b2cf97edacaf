/*
 * Extension methods for calibrating and diagnosing a trigger input channel through its parent
 * instrument. They cover a raw threshold setter, calibration date and temperature readbacks, and a
 * module-level global trigger detector. For that detector, one call chooses which levels and edges
 * count, one clears its latch and one reads its state, so a typical sequence sets the sensitivity,
 * clears, then queries.
 */
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting {
	public static class VFBit3000TriggerInputCalibration {
		public static void SetRawThreshold(this VFBit3000TriggerInput triggerInput, double threshold)
		{
			triggerInput.Parent.SendCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, ":CAL:TRIG:INP{0}:THR {1}", triggerInput.ChannelIndex, threshold));
		}

		public static System.DateTime GetCalDate(this VFBit3000TriggerInput triggerInput)
		{
			return VFBit3000InternalCalibration.CalDateToDateTime(triggerInput.Parent.QueryString(
				":TRIG:INP" + triggerInput.ChannelIndex + ":CAL:DATE?"
			));
		}

		public static double GetCalTemperature(this VFBit3000TriggerInput triggerInput)
		{
			return triggerInput.Parent.QueryDouble("Trigger input cal temperature",
				":TRIG:INP" + triggerInput.ChannelIndex + ":CAL:TEMP?"
			);
		}

		public static void SetModuleGlobalTriggerSensitivity(this VFBit3000TriggerInput triggerInput, bool highLevel, bool lowLevel, bool risingEdge, bool fallingEdge)
		{
			// Arguments are sent as high, low, rising, falling, so only risingEdge set on input 2
			// sends ":DIAG:TRIG2:GLOB:SENS 0,0,1,0".
			triggerInput.Parent.SendCommand(
				string.Format(":DIAG:TRIG{0}:GLOB:SENS {1},{2},{3},{4}", triggerInput.ChannelIndex,
					highLevel ? "1" : "0", lowLevel ? "1" : "0", risingEdge ? "1" : "0", fallingEdge ? "1" : "0")
			);
		}

		public static void ClearModuleGlobalTriggerLatch(this VFBit3000TriggerInput triggerInput)
		{
			triggerInput.Parent.SendCommand(":DIAG:TRIG" + triggerInput.ChannelIndex + ":GLOB:CLE");
		}

		public static bool GetModuleGlobalTriggerState(this VFBit3000TriggerInput triggerInput)
		{
			return triggerInput.Parent.QueryBool("Async trigger state",
				":DIAG:TRIG" + triggerInput.ChannelIndex + ":GLOB:STAT?"
			);
		}
	}
}
