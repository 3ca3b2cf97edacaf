namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named setting of a procedure or instrument that reports show under its category.
    /// </summary>
    public interface IVFParameter
    {
        string Name { get; }

        string Category { get; }

        VFAccessRights AccessRights { get; }
    }
}
