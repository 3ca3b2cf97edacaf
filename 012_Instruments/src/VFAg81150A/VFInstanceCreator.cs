using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Plug-in entry point: creates the 81150A/81160A driver.
    /// </summary>
    internal class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFAg81150A inst = new VFAg81150A();
            ((IVFComponentClass)inst).OnCreate();
            return inst;
        }
    }
}
