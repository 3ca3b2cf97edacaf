/*
 * Sends the SCPI settings of one Bit3000 generator output. Each method builds a header from ":GEN"
 * and the device's ChannelIndex, which counts from 0, and sends it through the inherited
 * SendCommand.
 */
using System.Globalization;
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A generator output of the Bit3000 (:GEN&lt;n&gt;), played by a sequencer channel.
	/// </summary>
	public class VFBit3000Generator : VFBit3000HilDevice
	{
		public VFBit3000Generator(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}

		public void SetTerminationMode(TerminationModeE mode)
		{
			// The enum member's name, produced by its ToString, is sent as the SCPI value.
			SendCommand(":GEN" + ChannelIndex + ":TERM " + mode);
		}

		public void SetLevels(double amplitude, double offset)
		{
			// The "R" format with the invariant culture keeps every digit and always uses '.';
			// amplitude 0.8 and offset -0.1 give ":GEN0:LEV 0.8,-0.1".
			SendCommand(":GEN" + ChannelIndex + ":LEV " + amplitude.ToString("R", CultureInfo.InvariantCulture) + ","
				+ offset.ToString("R", CultureInfo.InvariantCulture));
		}

		public void SetSequencerChannel(int sequencerChannel)
		{
			SendCommand(":GEN" + ChannelIndex + ":SEQ " + sequencerChannel);
		}

		public void SetOutput(bool enable)
		{
			// The flag is sent as 1 or 0.
			SendCommand(":GEN" + ChannelIndex + ":OUTP " + (enable ? "1" : "0"));
		}
	}
}
