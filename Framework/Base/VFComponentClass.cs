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
    }
}
