using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Entry point of a plug-in: the host finds the VFInstanceCreator of a plug-in assembly and calls CreateInstance.
    /// </summary>
    public abstract class VFComponent
    {
        public abstract IVFComponentClass CreateInstance();

        public VFLogger Log
        {
            get { return VFLogger.Instance; }
        }

        /// <summary>
        /// The key that the plug-in's settings are stored under (the plug-in assembly's name): its creator and the
        /// components it creates share it.
        /// </summary>
        public string RegistryParentKey
        {
            get { return GetType().Assembly.GetName().Name; }
        }
    }
}
