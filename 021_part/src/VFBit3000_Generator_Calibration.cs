/*
 * Extension methods that write raw calibration values to a generator channel and read back its
 * stored calibration date and temperature, all through the parent instrument. Numbers are
 * formatted with the invariant culture, so each value uses a dot decimal point and commas only
 * separate arguments. The raw delay setter addresses a module computed from the channel index
 * rather than the channel itself.
 */
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting {
	public static class VFBit3000GeneratorCalibration {
		public static void SetRawOffset(this VFBit3000Generator generator, double offset, double shifterTrim, double positiveAmpTrim, double negativeTrim)
		{
			// Four values are sent comma-separated in parameter order: offset, shifter trim,
			// positive amp trim, then negative trim.
			generator.Parent.SendCommand(":CAL:GEN" + generator.ChannelIndex + ":OFFS " +
				offset.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
				shifterTrim.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
				positiveAmpTrim.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
				negativeTrim.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static void SetRawSwing(this VFBit3000Generator generator, double swing)
		{
			generator.Parent.SendCommand(":CAL:GEN" + generator.ChannelIndex + ":SWIN " + swing.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static void SetRawTrip(this VFBit3000Generator generator, double tripLow, double tripHigh)
		{
			// The low limit is sent before the high one, e.g. ":CAL:GEN0:TRIP 0.1,0.9".
			generator.Parent.SendCommand(":CAL:GEN" + generator.ChannelIndex + ":TRIP " + tripLow.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + tripHigh.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// WARNING: this disables damage-protection circuit, handle with extreme caution
		/// </summary>
		/// <param name="generator"></param>
		public static void DisableOutputProtection(this VFBit3000Generator generator)
		{
			generator.Parent.SendCommand(":CAL:GEN" + generator.ChannelIndex + ":TRIP DIS");
		}

		public static void SetRawModuleDelay(this VFBit3000Generator generator, double delaylineSeconds, int txDelay)
		{
			// Integer division pairs channels on one module, so channels 4 and 5 both give module
			// 2 and both write that module's delay.
			int moduleIndex = generator.ChannelIndex / 2;
			generator.Parent.SendCommand(":CAL:GEN" + moduleIndex + ":DEL " + delaylineSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + txDelay);
		}

		public static System.DateTime GetOutputCalDate(this VFBit3000Generator generator)
		{
			// The reply text is passed unparsed to CalDateToDateTime for conversion.
			return VFBit3000InternalCalibration.CalDateToDateTime(generator.Parent.QueryString(
				":GEN" + generator.ChannelIndex + ":CAL:DATE?"
			));
		}

		public static double GetOutputCalTemperature(this VFBit3000Generator generator)
		{
			return generator.Parent.QueryDouble("Generator cal temperature",
				":GEN" + generator.ChannelIndex + ":CAL:TEMP?"
			);
		}
	}
}
