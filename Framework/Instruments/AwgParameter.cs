namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The limits of an arbitrary waveform generator: DAC range, sample rates, memory and granularity, output levels.
    /// </summary>
    public class AwgParameter
    {
        public int MaxDacValue;
        public int MinDacValue;
        public double DacVoltageRatio;
        public double MinSamplingRate;
        public double MaxSamplingRate;
        public double SamplingRate;
        public long MaxMemorySize;
        public long MinMemorySize;
        public int MinGranularity;
        public int SubsegmentGranularity;
        public int MinimumSegmentSize;
        public int SampleRateDivider;
        public bool FixedSampleRate;
        public double MinOutputAmplitude;
        public double MaxOutputAmplitude;
        public double TransitionTime;
    }
}
