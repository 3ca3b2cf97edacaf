using System.Globalization;
using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// An analyzer input of the Bit3000 (:ANA&lt;n&gt;); events take it as their source by its Identifier.
	/// </summary>
	public class VFBit3000Analyzer : VFBit3000HilDevice
	{
		public VFBit3000Analyzer(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}

		public string Identifier
		{
			get { return "ANA" + ChannelIndex; }
		}

		/// <summary>
		/// Samples the input as NRZ data at the given rate, in Hz.
		/// </summary>
		public void SetNrzSampler(double sampleRateHz)
		{
			SendCommand(":ANA" + ChannelIndex + ":NRZ " + sampleRateHz.ToString("R", CultureInfo.InvariantCulture));
		}

		public void SetDifferentialMode(bool differential)
		{
			SendCommand(":ANA" + ChannelIndex + ":DIFF " + (differential ? "1" : "0"));
		}

		public void SetTermination(bool enable)
		{
			SendCommand(":ANA" + ChannelIndex + ":TERM " + (enable ? "1" : "0"));
		}

		public void SetThreshold(double thresholdVoltage)
		{
			SendCommand(":ANA" + ChannelIndex + ":THR " + thresholdVoltage.ToString("R", CultureInfo.InvariantCulture));
		}
	}
}
