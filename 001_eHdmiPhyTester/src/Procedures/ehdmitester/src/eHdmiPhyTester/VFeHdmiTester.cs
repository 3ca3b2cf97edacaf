using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    /// <summary>
    /// The eHdmi PHY test procedure: it holds the instrument settings, the scope and the DSGA (a Bit3000 that answers
    /// the DUT's eARC common-mode traffic), and the analyzer that drives them.
    /// </summary>
    public class VFeHdmiTester : VFComponentClass
    {
        private readonly VFInstrumentParameters m_InstrumentProperties = new VFInstrumentParameters();
        private readonly VFBit3000 m_CommonModeDsga = new VFBit3000();
        private readonly VFeHdmiAnalyzer m_Analyzer;

        public VFeHdmiTester() : base("eHdmi PHY Tester")
        {
            m_Analyzer = new VFeHdmiAnalyzer(this);
        }

        public VFInstrumentParameters InstrumentProperties
        {
            get { return m_InstrumentProperties; }
        }

        /// <summary>The scope; the analyzer hands it over once connected.</summary>
        public VFAgDso Dso { get; set; }

        public VFBit3000 CommonModeDsga
        {
            get { return m_CommonModeDsga; }
        }

        public VFeHdmiAnalyzer Analyzer
        {
            get { return m_Analyzer; }
        }
    }
}
