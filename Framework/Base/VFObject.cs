using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The base of DormeDor's objects: a name and the log.
    /// </summary>
    public class VFObject
    {
        public VFObject()
        {
        }

        public VFObject(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public VFLogger Log
        {
            get { return VFLogger.Instance; }
        }

        public string Category { get; set; }
    }
}
