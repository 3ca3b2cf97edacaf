/*
 * Keeps digitizer settings in named, unit-tagged VFValue and VFInteger holders. Each setting is
 * exposed through a property that reads and writes the holder's Value, so the holders are the only
 * storage. The defaults are a 20e9 Hz sample rate, a 2.5e9 data rate, two logical levels and both
 * thresholds at 0 V.
 */
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    //
    // The VFDigitizeSetup class provides the minimum amount of input parameters necessary for digitizing a waveform
    // using a VFDigitizer instance.
    //
    public class VFDigitizeSetup
    {
        //
        // Digitizer parameters
        //
        private VFValue m_SampleRate = new VFValue("Sample Rate", 20e9, UnitType.Hz);
        private VFValue m_DataRate = new VFValue("Data Rate", 2.5e9, UnitType.Bitrate);
        /// <summary>
        /// Both thresholds start at 0, so until one is set they are equal.
        /// </summary>
        private VFValue m_LowerThreshold = new VFValue("Lower Threshold", 0, UnitType.V);
        private VFValue m_UpperThreshold = new VFValue("Upper Threshold", 0, UnitType.V);
        private VFInteger m_NumberOfLevels = new VFInteger("Number of logical levels", 2);

        public int NrOfLevels { get { return m_NumberOfLevels.Value; } set { m_NumberOfLevels.Value = value; } }

        public double SampleRate { get { return m_SampleRate.Value; } set { m_SampleRate.Value = value; } }
        public double DataRate { get { return m_DataRate.Value; } set { m_DataRate.Value = value; } }

        public double LowerThreshold { get { return m_LowerThreshold.Value; } set { m_LowerThreshold.Value = value; } }
        public double UpperThreshold { get { return m_UpperThreshold.Value; } set { m_UpperThreshold.Value = value; } }

    }
}
