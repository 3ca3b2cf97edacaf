namespace TelbeRen.DormeDor.Data {
    public enum GraphTableType {
        NoPlots,
        OneXMultipleY,
        XYPairs
    }
}
