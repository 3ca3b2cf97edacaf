namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A source that outputs noise.
    /// </summary>
    public interface IVFNoise
    {
        void InitNoise();
        /// <summary>
        /// Unlike the other setters here, SetNoiseAmplitude returns a value.
        /// </summary>
        double SetNoiseAmplitude(double amplitude);
        void SetNoiseCrestFactor(VFCrestFactorE crestFactor);
    }
}
