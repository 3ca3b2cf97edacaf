namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Who sees a parameter; here the reports it is shown in.
    /// </summary>
    public class VFAccessRights
    {
        public AccessRightE VisibleInReport { get; set; } = AccessRightE.AllReports;
    }
}
