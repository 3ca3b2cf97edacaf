namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The data types that tables and graphs are stored as.
    /// </summary>
    public enum VFDataTypeTable
    {
        VFColumnData,
        VFColumnsBunchData,
        VFGraphData,
        VFAxisData,
        VFPlotData,
        VFParameterBunchData
    }
}
