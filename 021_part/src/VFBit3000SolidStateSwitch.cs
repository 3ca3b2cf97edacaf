using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A solid-state switch of the Bit3000 (:SOL&lt;n&gt;).
	/// </summary>
	public class VFBit3000SolidStateSwitch : VFBit3000HilDevice
	{
		/// <summary>
		/// The parent and channelIndex go unchanged to VFBit3000HilDevice; nothing else is set
		/// here.
		/// </summary>
		public VFBit3000SolidStateSwitch(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}
	}
}
