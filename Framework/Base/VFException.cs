using System;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// An error that DormeDor or one of its procedures found.
    /// </summary>
    public class VFException : Exception
    {
        public VFException(string message) : base(message)
        {
        }
    }
}
