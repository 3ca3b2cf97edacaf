namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A setting that DormeDor lists, shows and edits: its name, its category and who may see and change it.
    /// </summary>
    public interface IVFParameter
    {
        string Name { get; }

        string Category { get; set; }

        VFAccessRights AccessRights { get; }
    }
}
