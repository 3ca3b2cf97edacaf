namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI setting addressed by three arguments: Set sends "&lt;header&gt; &lt;a1&gt;,&lt;a2&gt;,&lt;a3&gt;,&lt;value&gt;",
    /// Get sends "&lt;header&gt;? &lt;a1&gt;,&lt;a2&gt;,&lt;a3&gt;". Not connected, nothing is sent and Get returns the offline value.
    /// </summary>
    public class ScpiParameter<T1, T2, T3, T> : IInstrumentParameter<T1, T2, T3, T>
    {
        private readonly VFVisaInstrument m_Instrument;
        private readonly string m_Header;
        private readonly T m_OfflineValue;

        public ScpiParameter(VFVisaInstrument instrument, string header, T offlineValue)
        {
            m_Instrument = instrument;
            m_Header = header;
            m_OfflineValue = offlineValue;
        }

        public T Get(T1 argument1, T2 argument2, T3 argument3)
        {
            return m_Instrument.Connected ? ScpiValue.Query<T>(m_Instrument, m_Header + "? " + Arguments(argument1, argument2, argument3)) : m_OfflineValue;
        }

        public void Set(T1 argument1, T2 argument2, T3 argument3, T value)
        {
            m_Instrument.SendCommand(m_Header + " " + Arguments(argument1, argument2, argument3) + "," + ScpiValue.ToScpiString(value));
        }

        private static string Arguments(T1 argument1, T2 argument2, T3 argument3)
        {
            return ScpiValue.ToScpiString(argument1) + "," + ScpiValue.ToScpiString(argument2) + "," + ScpiValue.ToScpiString(argument3);
        }
    }
}
