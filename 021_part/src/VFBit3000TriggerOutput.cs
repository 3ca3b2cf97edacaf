using TelbeRen.DormeDor.Instruments.Bit3000.HilDevices;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A trigger output of the Bit3000 (:TRIG:OUTP&lt;n&gt;).
	/// </summary>
	public class VFBit3000TriggerOutput : VFBit3000HilDevice
	{
		/// <summary>
		/// The parent and channelIndex go unchanged to VFBit3000HilDevice; nothing else is set
		/// here.
		/// </summary>
		public VFBit3000TriggerOutput(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}
	}
}
