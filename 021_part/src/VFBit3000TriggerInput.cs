using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A trigger input of the Bit3000 (:TRIG:INP&lt;n&gt;); level events take it as their source by its Identifier.
	/// </summary>
	public class VFBit3000TriggerInput : VFBit3000HilDevice
	{
		public VFBit3000TriggerInput(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}

		public string Identifier
		{
			get { return "INP" + ChannelIndex; }
		}
	}
}
