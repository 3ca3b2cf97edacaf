/*
 * Debug queries for a solid-state switch channel, matching the generator's: a boolean integrity
 * check and a delay data dump returned as the unparsed reply text. Both embed the switch's
 * ChannelIndex after "SOL".
 */
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures {
	public static class VFBit3000SolidStateSwitchExperimentalAndDebug
	{
		/// <summary>
		/// Check of SerDes data integrity. See also VFBit3000Generator::CheckDataIntegrity function
		/// </summary>
		public static bool CheckDataIntegrity(this VFBit3000SolidStateSwitch solidStateSwitch)
		{
			return solidStateSwitch.Parent.QueryBool("HS-Data integrity check",
				string.Format(":DIAG:SOL{0}:ICH?", solidStateSwitch.ChannelIndex)
			);
		}
		public static string DumpDelayData(this VFBit3000SolidStateSwitch solidStateSwitch)
		{
			return solidStateSwitch.Parent.QueryString(
				string.Format(":DEB:SOL{0}:DEL:DUMP?", solidStateSwitch.ChannelIndex)
			);
		}
	}

}
