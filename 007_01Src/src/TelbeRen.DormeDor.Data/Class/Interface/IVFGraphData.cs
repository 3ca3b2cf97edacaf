/*
 * Contract for adding graph values by plot name, as a shared X, a plain or uncertain Y, or an X/Y
 * pair, each returning bool, plus the X and Y1 axis data.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFGraphData {
        bool SetX(TelbeRen.DormeDor.Base.VFValue x);
        bool AddY(string plotName, TelbeRen.DormeDor.Base.VFValue y);
        bool AddYdY(string plotName, TelbeRen.DormeDor.Base.VFUncertainValue y);
        bool AddXY(string plotName, TelbeRen.DormeDor.Base.VFValue x, TelbeRen.DormeDor.Base.VFValue y);
        bool AddXYdY(string plotName, TelbeRen.DormeDor.Base.VFValue x, TelbeRen.DormeDor.Base.VFUncertainValue y);

        VFAxisData XAxis { get; }
        VFAxisData Y1Axis { get; }
    }
}
