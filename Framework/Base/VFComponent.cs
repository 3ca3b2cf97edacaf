namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Entry point of a plug-in: the host finds the VFInstanceCreator of a plug-in assembly and calls CreateInstance.
    /// </summary>
    public abstract class VFComponent
    {
        public abstract IVFComponentClass CreateInstance();
    }
}
