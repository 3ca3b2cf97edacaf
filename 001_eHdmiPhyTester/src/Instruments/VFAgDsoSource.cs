namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A source of the Infiniium scope (a channel or a math function) with its vertical offset.
    /// </summary>
    public class VFAgDsoSource
    {
        protected readonly VFAgDso m_Dso;
        protected readonly string m_Header;

        internal VFAgDsoSource(VFAgDso dso, ScopeSourceE source)
        {
            m_Dso = dso;
            m_Header = ":" + VFAgDso.ScpiName(source);
        }

        /// <summary>The vertical offset in volts.</summary>
        public virtual void SetOffset(double offset)
        {
            m_Dso.SendCommand(m_Header + ":OFFSet " + VFAgDso.Number(offset));
        }
    }
}
