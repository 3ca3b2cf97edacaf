/*
 * Contract for axis data that exposes only the axis unit.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFAxisData {
        TelbeRen.DormeDor.Base.UnitType Unit {get;}
    }
}
