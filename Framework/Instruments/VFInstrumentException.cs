using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// An error that an instrument reported, or that its driver found.
    /// </summary>
    public class VFInstrumentException : Exception
    {
        public VFInstrumentException(string message) : base(message)
        {
        }

        public VFInstrumentException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
