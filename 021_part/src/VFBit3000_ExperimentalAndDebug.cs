/*
 * Debug extension methods for a generator channel, each building one command or query from the
 * channel's ChannelIndex and passing it to the parent instrument. The setters read nothing back,
 * the integrity check returns a boolean, and the delay dump returns the raw reply text.
 */
using TelbeRen.DormeDor.Instruments.Bit3000.Eventing;
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;


namespace TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures
{
	public static class VFBit3000GeneratorExperimentalAndDebug
	{
		public static void SetModuleDelay(this VFBit3000Generator generator, double delaylineSeconds)
		{
			// Invariant formatting keeps the decimal point, so channel 2 with 2.5e-9 seconds sends
			// ":GEN2:DEL 2.5E-09".
			generator.Parent.SendCommand(":GEN" + generator.ChannelIndex + ":DEL " + delaylineSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}


		public enum LedModeE
		{
			STATic,
			LEVel,
			NLEVel,
			EDGE,
			NEDGe
		}


		public static void SetLedMode(this VFBit3000Generator generator, LedModeE ledMode)
		{
			// The enum member's name is sent as written, so channel 0 with EDGE sends
			// ":DEB:GEN0:LED EDGE", and renaming a member changes the command text.
			generator.Parent.SendCommand(string.Format(":DEB:GEN{0}:LED {1}", generator.ChannelIndex, ledMode));
		}

		public static void ModuleHardwareDebug(
			this VFBit3000Generator generator,
			bool enable3p3, bool enable5p0, bool enable5m0,
			bool enablePVar, bool enableMVar,
			bool enableBackplane,
			bool enableClockA, bool enableClockB
		)
		{
			// The eight flags become 0/1 values in parameter order, so only enable3p3 and
			// enable5m0 set on channel 1 gives ":DEB:GEN1:HWD 1,0,1,0,0,0,0,0".
			generator.Parent.SendCommand(
				string.Format(":DEB:GEN{0}:HWD {1},{2}", generator.ChannelIndex, enable3p3 ? "1" : "0", enable5p0 ? "1" : "0") +
				"," + (enable5m0 ? "1" : "0") + "," + (enablePVar ? "1" : "0") + "," + (enableMVar ? "1" : "0") +
				"," + (enableBackplane ? "1" : "0") + "," + (enableClockA ? "1" : "0") + "," + (enableClockB ? "1" : "0")
			);
		}

		/// <summary>
		/// Check if data, that was sent previously to generator hardware is correct.
		/// </summary>
		public static bool CheckDataIntegrity(this VFBit3000Generator generator)
		{
			return generator.Parent.QueryBool("HS-Data integrity check",
				string.Format(":DIAG:GEN{0}:ICH?", generator.ChannelIndex)
			);
		}
		
		public static string DumpDelayData(this VFBit3000Generator generator)
		{
			return generator.Parent.QueryString(
				string.Format(":DEB:GEN{0}:DEL:DUMP?", generator.ChannelIndex)
			);
		}
	}
}
