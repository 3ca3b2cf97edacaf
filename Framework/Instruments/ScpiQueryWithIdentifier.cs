using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI query of one location as a function: it sends "&lt;header&gt;? '&lt;identifier&gt;'" and reads the reply
    /// (not connected: the empty reply's value, false for a state).
    /// </summary>
    public static class ScpiQueryWithIdentifier
    {
        public static Func<T> GetInstance<T>(VFVisaInstrument instrument, string identifier, string header)
        {
            string query = header + "? '" + identifier + "'";
            return () => instrument.Connected ? ScpiValue.Query<T>(instrument, query) : ScpiValue.FromScpiString<T>("", query);
        }
    }
}
