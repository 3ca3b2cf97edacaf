/*
 * Holds public fields with default values for analyzer, scope and audio acquisition, plus a second
 * class for symbol comparison settings. VFeHdmiAnalyzerDsgaSequence.ProgramInstrument reads
 * AnalyzerThresholdTx as the analyzer threshold and CmAmplitudeTx and CmOffsetTx as the levels of
 * both generators. VFAdvancedAnalyzerProperties groups the bit recovery, low-pass filter and
 * threshold choices.
 */
using System;
using System.Xml.Serialization;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    //
    // ---- Analyzer Section ----
    //
    [Serializable]
    public class VFAnalyzerInstrumentParameters
    {
        public bool UseDso = false;
        public string DsoAddress = "TCPIP0::192.168.0.110::inst0::INSTR";

        public double SampleRate = 5e9;
        public int NumberOfSamples = 30000000;
        public ScopeSourceE HeacPlusChannel = ScopeSourceE.Channel1;
        public ScopeSourceE HeacMinusChannel = ScopeSourceE.Channel2;
        public int Repetitions = 5;

        /// <summary>
        /// Default 50e-3; ProgramInstrument passes this value unchanged to SetThreshold on analyzer
        /// 0.
        /// </summary>
        public double AnalyzerThresholdTx = 50e-3;
        public double CmOffsetTx = 0;
        /// <summary>
        /// This amplitude of 150e-3 and the offset of 0 above are applied to generators 0 and 1
        /// alike.
        /// </summary>
        public double CmAmplitudeTx = 150e-3;
        public double TriggerOffset = 0;
        public double AudioThreshold = 0;

        public VFSampleFreqeuncyE AudioSampleFrequency = VFSampleFreqeuncyE.F48kHz;
        public double AudioSampleRate = 100e6;
        public int AudioNumberOfSamples = 30000000;
        public ScopeSourceE AudioHeacPlusChannel = ScopeSourceE.Channel1;
        public ScopeSourceE AudioHeacMinusChannel = ScopeSourceE.Channel2;
    }
    //
    // ---- End of Analyzer Section ----
    //

    //
    // ---- Symbol compare Section ----
    //
    public class VFAdvancedAnalyzerProperties
    {
        public VFBitRecoveryE BitRecvoveryMethod = VFBitRecoveryE.MaxOccurrence;
        public bool UseLowPassFilter = false;
        public double LowPassFilterCutOffFrequency = 500e6;

        public bool UseAutomaticThreshold = true;
        public double LowerThreshold = -50e-3;
        public double UpperThreshold = 50e-3;
    }
}
