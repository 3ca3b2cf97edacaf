/*
 * Two classes set the debug LED mode of a trigger input or a trigger output channel by sending the
 * chosen enum member's name. Each has its own identical LedModeE, so the two setters' arguments
 * stay distinct types.
 */
using TelbeRen.DormeDor.Logging;
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures {
	public static class VFBit3000TriggerInputExperimentalAndDebug
	{
		public enum LedModeE
		{
			OFF,
			ON,
			LEVel,
			NLEVel,
			EDGE,
			NEDGe
		}

		public static void SetLedMode(this VFBit3000TriggerInput triggerInput, LedModeE ledMode)
		{
            triggerInput.Parent.SendCommand(
				string.Format(":DEB:TRIG:INP{0}:LED {1}", triggerInput.ChannelIndex, ledMode)
			);
		}

	}
	public static class VFBit3000TriggerOutputExperimentalAndDebug
	{
		public enum LedModeE
		{
			OFF,
			ON,
			LEVel,
			NLEVel,
			EDGE,
			NEDGe
		}

		public static void SetLedMode(this VFBit3000TriggerOutput triggerOutput, LedModeE ledMode)
		{
			// Output 0 with NLEVel sends ":DEB:TRIG:OUTP0:LED NLEVel".
			triggerOutput.Parent.SendCommand(
				string.Format(":DEB:TRIG:OUTP{0}:LED {1}", triggerOutput.ChannelIndex, ledMode)
			);
		}
	}
}
