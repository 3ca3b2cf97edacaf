/*
 * Factory that builds a new E363xA driver and runs its OnCreate hook before returning it.
 */
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    public class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFAgE363xA i = new VFAgE363xA();

            ((IVFComponentClass)i).OnCreate();

            return i;
        }

    }
}
