namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A math function of the Infiniium scope, with its own vertical range and offset.
    /// </summary>
    public class VFAgDsoFunction : VFAgDsoSource
    {
        internal VFAgDsoFunction(VFAgDso dso, ScopeSourceE source) : base(dso, source)
        {
        }

        /// <summary>The full-scale vertical range in volts (the function's vertical scaling becomes manual).</summary>
        public void SetRange(double range)
        {
            m_Dso.SendCommand(m_Header + ":VERTical MANual");
            m_Dso.SendCommand(m_Header + ":VERTical:RANGe " + VFAgDso.Number(range));
        }

        public override void SetOffset(double offset)
        {
            m_Dso.SendCommand(m_Header + ":VERTical MANual");
            m_Dso.SendCommand(m_Header + ":VERTical:OFFSet " + VFAgDso.Number(offset));
        }

        public void SetDisplay(bool display)
        {
            m_Dso.SendCommand(m_Header + ":DISPlay " + (display ? "ON" : "OFF"));
        }
    }
}
