namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// An input channel of the Infiniium scope.
    /// </summary>
    public class VFAgDsoChannel : VFAgDsoSource
    {
        internal VFAgDsoChannel(VFAgDso dso, ScopeSourceE source) : base(dso, source)
        {
        }

        /// <summary>The vertical scale in volts per division.</summary>
        public void SetScale(double voltsPerDivision)
        {
            m_Dso.SendCommand(m_Header + ":SCALe " + VFAgDso.Number(voltsPerDivision));
        }

        /// <summary>Differential: the channel and its neighbour measure one signal with a differential probe.</summary>
        public void SetSignalTypeDifferential(bool differential)
        {
            m_Dso.SendCommand(m_Header + ":DIFFerential " + (differential ? "ON" : "OFF"));
        }
    }
}
