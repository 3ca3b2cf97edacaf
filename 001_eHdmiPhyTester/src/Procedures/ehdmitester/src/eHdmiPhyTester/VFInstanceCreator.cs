using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.eHdmiPhyTester;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Plug-in entry point: creates the eHdmi PHY tester procedure.
    /// </summary>
    internal class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFeHdmiTester tester = new VFeHdmiTester();
            tester.OnCreate();
            return tester;
        }
    }
}
