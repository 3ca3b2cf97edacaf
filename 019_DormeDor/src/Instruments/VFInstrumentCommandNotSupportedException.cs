namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A command the instrument does not support in its present state.
    /// </summary>
    public class VFInstrumentCommandNotSupportedException : VFInstrumentException
    {
        public VFInstrumentCommandNotSupportedException(string message) : base(message)
        {
        }
    }
}
