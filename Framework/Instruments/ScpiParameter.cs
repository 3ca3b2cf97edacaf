namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting behind a SCPI header: Set sends "&lt;header&gt; &lt;value&gt;", Get sends "&lt;header&gt;?" and reads
    /// the reply. Not connected, nothing is sent and Get returns the offline value.
    /// </summary>
    public class ScpiParameter<T> : IInstrumentParameter<T>
    {
        protected readonly VFVisaInstrument m_Instrument;
        protected readonly string m_Identifier;
        protected readonly string m_Header;
        protected readonly T m_OfflineValue;

        public ScpiParameter(VFVisaInstrument instrument, string header, T offlineValue) : this(instrument, null, header, offlineValue)
        {
        }

        protected ScpiParameter(VFVisaInstrument instrument, string identifier, string header, T offlineValue)
        {
            m_Instrument = instrument;
            m_Identifier = identifier;
            m_Header = header;
            m_OfflineValue = offlineValue;
        }

        public T Get()
        {
            return m_Instrument.Connected ? Query() : m_OfflineValue;
        }

        public void Set(T value)
        {
            m_Instrument.SendCommand(m_Header + " " + Arguments(ScpiValue.ToScpiString(value)));
        }

        protected T Query(string argument = null)
        {
            string arguments = Arguments(argument);
            return ScpiValue.Query<T>(m_Instrument, m_Header + "?" + (arguments.Length > 0 ? " " + arguments : ""));
        }

        /// <summary>The identifier in quotes (when the setting has one), then the argument.</summary>
        private string Arguments(string argument)
        {
            string identifier = m_Identifier == null ? "" : "'" + m_Identifier + "'";
            return identifier.Length > 0 && argument != null ? identifier + "," + argument : identifier + argument;
        }
    }
}
