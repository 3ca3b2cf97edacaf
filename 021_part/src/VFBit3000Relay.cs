using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A relay of the Bit3000 (:REL&lt;n&gt;); two relays share a module.
	/// </summary>
	public class VFBit3000Relay : VFBit3000HilDevice
	{
		/// <summary>
		/// The parent and channelIndex go unchanged to VFBit3000HilDevice; nothing else is set
		/// here.
		/// </summary>
		public VFBit3000Relay(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}
	}
}
