namespace TelbeRen.DormeDor.Instruments.Bit3000.HilDevices
{
	/// <summary>
	/// A hardware block of a Bit3000 box (generator, analyzer, relay, solid-state switch, trigger input or output):
	/// its box and its index in the box's SCPI headers, counted from 0.
	/// </summary>
	public abstract class VFBit3000HilDevice : VFVisaInstrumentChannel
	{
		protected VFBit3000HilDevice(VFBit3000 parent, int channelIndex) : base(parent, channelIndex)
		{
		}

		public VFBit3000 Parent
		{
			get { return (VFBit3000)m_Parent; }
		}

		public int ChannelIndex
		{
			get { return m_Channel; }
		}
	}
}
