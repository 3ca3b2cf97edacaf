namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named component that a plug-in creates for the host (a viewer factory, for example).
    /// </summary>
    public class VFComponentClass : VFObject, IVFComponentClass
    {
        public VFComponentClass(string name) : base(name)
        {
        }

        public virtual bool OnCreate()
        {
            return true;
        }

        /// <summary>
        /// The key that the plug-in's settings are stored under (the plug-in assembly's name, as its creator's).
        /// </summary>
        public string RegistryParentKey
        {
            get { return GetType().Assembly.GetName().Name; }
        }
    }
}
