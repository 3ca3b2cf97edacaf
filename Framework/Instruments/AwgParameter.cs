/*
 * Holds an arbitrary waveform generator's limits and current settings as plain settable
 * properties, with no checks or derived values, so the setter keeps each minimum/maximum pair
 * consistent.
 */
namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The limits of an arbitrary waveform generator: DAC range, sample rates, memory and granularity, output levels.
    /// </summary>
    public class AwgParameter
    {
        public int MaxDacValue { get; set; }
        public int MinDacValue { get; set; }
        public double DacVoltageRatio { get; set; }
        public double MinSamplingRate { get; set; }
        public double MaxSamplingRate { get; set; }
        /// <summary>
        /// Stands beside MinSamplingRate and MaxSamplingRate, but nothing here keeps it between
        /// them or ties it to FixedSampleRate.
        /// </summary>
        public double SamplingRate { get; set; }
        public long MaxMemorySize { get; set; }
        public long MinMemorySize { get; set; }
        public int MinGranularity { get; set; }
        public int SubsegmentGranularity { get; set; }
        public int MinimumSegmentSize { get; set; }
        public int SampleRateDivider { get; set; }
        public bool FixedSampleRate { get; set; }
        public double MinOutputAmplitude { get; set; }
        public double MaxOutputAmplitude { get; set; }
        public double TransitionTime { get; set; }
    }
}
