/*
 * Graph table layouts: unassigned, no plots, one X with several Y, or XY pairs.
 */
namespace TelbeRen.DormeDor.Data {
    public enum GraphTableType {
        Unassigned,
        NoPlots,
        OneXMultipleY,
        XYPairs
    }
}
