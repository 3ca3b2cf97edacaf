/*
 * Component factory entry that creates a Bit3000 driver and runs its OnCreate before returning it.
 */
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
	internal class VFInstanceCreator : VFComponent
	{
		public override IVFComponentClass CreateInstance()
		{
			VFBit3000 inst = new VFBit3000();
			inst.OnCreate();
			return inst;
		}
	}
}
