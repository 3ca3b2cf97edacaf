using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The firmware or software revision that a member of a driver's revision enum stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class RevisionAttribute : Attribute
    {
        public RevisionAttribute(string revision)
        {
            Revision = revision;
        }

        public string Revision { get; }
    }
}
