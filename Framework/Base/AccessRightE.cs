namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The reports a parameter is shown in.
    /// </summary>
    public enum AccessRightE
    {
        AllReports,
        NonCompliantReport
    }
}
