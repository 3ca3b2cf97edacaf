namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A class that a plug-in creates for the host.
    /// </summary>
    public interface IVFComponentClass
    {
        /// <summary>
        /// Called once the component is created; false when it could not be set up.
        /// </summary>
        bool OnCreate();
    }
}
