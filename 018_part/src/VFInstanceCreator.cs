/*
 * Builds a VFAgM8190A instrument and calls its OnCreate hook before returning it as a component.
 */
using TelbeRen.DormeDor.Instruments;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    class VFInstanceCreator : VFComponent
    {

        public override IVFComponentClass CreateInstance()
        {
            // OnCreate runs before the caller receives the instance.
            VFAgM8190A inst = new VFAgM8190A();
            ((IVFComponentClass)inst).OnCreate();
            return inst;
        }
    }
}
