using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI query as a function: it sends "&lt;header&gt;?" and reads the reply (not connected: the empty reply's value).
    /// </summary>
    public static class ScpiQuery
    {
        public static Func<T> Create<T>(VFVisaInstrument instrument, string header)
        {
            return () => instrument.Connected ? ScpiValue.Query<T>(instrument, header + "?") : ScpiValue.FromScpiString<T>("", header);
        }
    }
}
