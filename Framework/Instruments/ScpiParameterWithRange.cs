namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI setting with a range: GetMin and GetMax send "&lt;header&gt;? MIN" and "&lt;header&gt;? MAX". Not connected
    /// they return the offline minimum and maximum.
    /// </summary>
    public class ScpiParameterWithRange<T> : ScpiParameter<T>, IInstrumentParameterWithRange<T>
    {
        private readonly T m_OfflineMin;
        private readonly T m_OfflineMax;

        public ScpiParameterWithRange(VFVisaInstrument instrument, string header) : this(instrument, header, default(T), default(T), default(T))
        {
        }

        public ScpiParameterWithRange(VFVisaInstrument instrument, string header, T offlineValue, T offlineMin, T offlineMax)
            : this(instrument, null, header, offlineValue, offlineMin, offlineMax)
        {
        }

        protected ScpiParameterWithRange(VFVisaInstrument instrument, string identifier, string header, T offlineValue, T offlineMin, T offlineMax)
            : base(instrument, identifier, header, offlineValue)
        {
            m_OfflineMin = offlineMin;
            m_OfflineMax = offlineMax;
        }

        public T GetMin()
        {
            return m_Instrument.Connected ? Query("MIN") : m_OfflineMin;
        }

        public T GetMax()
        {
            return m_Instrument.Connected ? Query("MAX") : m_OfflineMax;
        }
    }
}
