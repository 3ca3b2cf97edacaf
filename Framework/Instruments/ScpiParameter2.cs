namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI setting kept per key: Set sends "&lt;header&gt; &lt;key&gt;,&lt;value&gt;", Get sends
    /// "&lt;header&gt;? &lt;key&gt;". Not connected, nothing is sent and Get returns the offline value.
    /// </summary>
    public class ScpiParameter<TKey, T> : IInstrumentParameter<TKey, T>
    {
        private readonly VFVisaInstrument m_Instrument;
        private readonly string m_Prefix;
        private readonly string m_Header;
        private readonly T m_OfflineValue;

        /// <summary>Offline, Get returns the value of an empty reply (an empty array, 0, "").</summary>
        public ScpiParameter(VFVisaInstrument instrument, string header) : this(instrument, null, header, ScpiValue.FromScpiString<T>("", header))
        {
        }

        protected ScpiParameter(VFVisaInstrument instrument, string identifier, string header, T offlineValue)
        {
            m_Instrument = instrument;
            m_Prefix = identifier == null ? "" : "'" + identifier + "',";
            m_Header = header;
            m_OfflineValue = offlineValue;
        }

        public T Get(TKey key)
        {
            return m_Instrument.Connected ? ScpiValue.Query<T>(m_Instrument, m_Header + "? " + m_Prefix + ScpiValue.ToScpiString(key)) : m_OfflineValue;
        }

        public void Set(TKey key, T value)
        {
            m_Instrument.SendCommand(m_Header + " " + m_Prefix + ScpiValue.ToScpiString(key) + "," + ScpiValue.ToScpiString(value));
        }
    }
}
