/*
 * Declares what a channel of an arbitrary waveform or function generator offers beyond stimulus
 * and noise control: output modes, delay, built-in or user waveforms, frequency sweeps, sinusoidal
 * jitter, and waveform memory held as numbered segments.
 */
namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// One channel of an arbitrary waveform or function generator.
    /// </summary>
    public interface IVFArbChannel : IVFStimulus, IVFNoise
    {
        bool ForceAmplitudeToZeroMode { get; set; }
        bool GetOutputProtectionState();
        void SetAmplifierMode(ArbChAmplifierModeE mode);
        void SetDelay(double seconds);
        double GetDelay();
        void SetInterpolation(bool enable);
        void SetFunction(SignalFunctionE function);
        SignalFunctionE GetFunction();
        void SetUserFunction(string name);
        void SetUserFunctionData(float[] data);
        void SetTriangleSymmetry(double sym);
        void SetupFrequencySweep(double startFrequ, double stopFrequ, double sweeptime, bool logarithmic);
        void EnableFrequencySweep(bool enable);
        /// <summary>
        /// The two overloads differ only in how the second jitter tone is given: by an integer
        /// multiplier or by a frequency of its own.
        /// </summary>
        void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, int freqMultiplier);
        void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, double frequency2);
        /// <summary>
        /// Segments are addressed by the integer id that DefineSegment, the Set...Segment methods
        /// and DeleteSegment share.
        /// </summary>
        void DefineSegment(int id, int length);
        void SetSegment(int id, int length, int markerPos, int markerLength, float[] data);
        void SetSubSegment(int id, int offset, int markerPos, int markerLength, float[] data);
        void SetSegmentRepeated(int id, int markerPos, int markerLength, float[] data, int repetitions);
        void DeleteSegment(int id);
        void DeleteAllSegments();
        void SetSequence(DataSequence sequence);
    }
}
