using System;
using System.Linq;

using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    //
    // The VFScopeWaveformSetup class provide the minimum amount of input parameters necessary for measuring an 
    // arbitrary waveform using an oscilloscope or a VFDigitizer instance. It also contains additional parameters
    // used to set up the scope.
    //
    public class VFScopeWaveformSetup
    {
        //
        // Oscilloscope parameters
        //
        private VFValue m_SampleRate = new VFValue("Sample Rate", 20e9, UnitType.Hz);
        /// <summary>
        /// At the default 20e9 samples per second, 4096 samples cover 204.8 ns.
        /// </summary>
        private VFInteger m_NrOfSamples = new VFInteger("Number of Samples", 4096);
        private VFValue m_TriggerOffset = new VFValue("Trigger Offset", 0, UnitType.Time);
        /// <summary>
        /// Stored as text that must match a ScopeSourceE member name exactly, or the Source
        /// getter's Enum.Parse throws.
        /// </summary>
        private VFString m_Source = new VFString("Source", "Channel1");
        /// <summary>
        /// Same rule as Source. Enum.Parse here is case-sensitive.
        /// </summary>
        private VFString m_TriggerSource = new VFString("Trigger Source", "Channel4");
        private VFValue m_TriggerLevel = new VFValue("Trigger Level", 0, UnitType.V);

        // 
        // Waveform Parameters used for digitizer.
        //
        public double SampleRate { get { return m_SampleRate.Value; } set { m_SampleRate.Value = value; } }
        public int NrOfSamples { get { return m_NrOfSamples.Value; } set { m_NrOfSamples.Value = value; } }

        // 
        // The source specifies the hardware input used for data acquisition if several inputs are available like
        // Oscilloscope: CHAN1, CAHN2....; VFDigitizer: DSA0,DSA1
        //
        public ScopeSourceE Source { get { return (ScopeSourceE)Enum.Parse(typeof(ScopeSourceE), m_Source.Value); }
            // Stores the enum name, so any value set here parses back in the getter.
            set { m_Source.Value = value.ToString(); }
        }
        //
        // The Trigger source can be an internal or external signal.
        // The internal channel signals are either HW channels or virtual channels which can act as dedicated 
        // trigger channels for real-time based dual trigger acquisitions (high SR UXr scope over LAN)
        // External signal is defined as an arbitrary SCPI string for flexibility (depend on scope LAN programming interface)
        //
        public ScopeSourceE TriggerSource { get { return (ScopeSourceE)Enum.Parse(typeof(ScopeSourceE), m_TriggerSource.Value);  }
            // Same round trip as Source.
            set { m_TriggerSource.Value = value.ToString(); }
        }
        // Trigger offsets from the trigger instant.
        public double TriggerOffset { get { return m_TriggerOffset.Value; } set { m_TriggerOffset.Value = value; } }
        public double TriggerLevel { get { return m_TriggerLevel.Value; } set { m_TriggerLevel.Value = value; } }

    }
}
