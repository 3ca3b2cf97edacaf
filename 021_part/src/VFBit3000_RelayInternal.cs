/*
 * Debug extension methods for relay channels, covering LED control, indicator feedback, sequencer
 * mapping and queries for relay type and bandwidth, each sent through the parent instrument. The
 * LED mode is set per module, computed from the channel index, while the other commands address
 * the single relay channel.
 */
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures {
	public static class VFBit3000RelayInternal {
		public enum LedModeE
		{
			FIRMware,
			FEEDback,
			DRIVer,
		}

		public static void SetModuleLedMode(this VFBit3000Relay relay, LedModeE ledMode)
		{
			int moduleIndex = relay.ChannelIndex / 2; // relays 2 and 3 are on module 1, relays 4,5 are on module 2 etc...
			// Enum member names are sent as text, so channel 5 with FEEDback sends
			// ":DEB:REL2:LED:MODE FEEDback".
			relay.Parent.SendCommand(":DEB:REL" + moduleIndex + ":LED:MODE " + ledMode);
		}

		public static void SetLeds(this VFBit3000Relay relay, bool led1, bool led2)
		{
			relay.Parent.SendCommand(":DEB:REL" + relay.ChannelIndex + ":LED:PATH " + (led1 ? "1" : "0") + "," + (led2 ? "1" : "0"));
		}

		public static void UseIndicators(this VFBit3000Relay relay, bool useIndicators)
		{
			relay.Parent.SendCommand(":DEB:REL" + relay.ChannelIndex + ":FEED " + (useIndicators ? "1" : "0"));
		}

		public enum RelaySequencerModeE
		{
			TOGGle,
			DIRect,
		}

		public static void MapToSequencer(this VFBit3000Relay relay, int sequencerChannel, RelaySequencerModeE mode)
		{
			// Relay 3 mapped to sequencer channel 1 in TOGGle mode sends ":DEB:REL3:SEQ 1,TOGGle".
			relay.Parent.SendCommand(string.Format(":DEB:REL{0}:SEQ {1},{2}", relay.ChannelIndex, sequencerChannel, mode));
		}

		public static string GetRelayType(this VFBit3000Relay relay)
		{
			return relay.Parent.QueryString(string.Format(":REL{0}:RTYPE?", relay.ChannelIndex));
		}

		public static double GetRelayBandwidthHz(this VFBit3000Relay relay)
		{
			return relay.Parent.QueryDouble("Relay Bandwidth",
				string.Format(":REL{0}:BAND?", relay.ChannelIndex)
			);
		}
	}
}
