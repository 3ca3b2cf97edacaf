/*
 * Provides a factory that builds a VFAgM8195A and calls its OnCreate before returning it, plus
 * enums of channel modes and FIR filter types.
 */
using System.Numerics;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Instruments
{
    internal class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFAgM8195A v = new VFAgM8195A();
            ((IVFComponentClass)v).OnCreate();
            return v;
        }
    }

    public enum VFAgM8195AChannelModeE
    {
        SINGle,
        DUAL,
        DCDuplicate,
        FOUR,
        MARKer
    }

    public enum VFAgM8195AFirFilterTypeE
    {
        NYQuist,
        LINear,
        ZOH,
        USER
    }
}
