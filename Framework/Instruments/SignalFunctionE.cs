namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The waveform a generator outputs.
    /// </summary>
    public enum SignalFunctionE
    {
        NONE,
        Sinewave,
        Square,
        Ramp,
        Pulse,
        Noise,
        User,
        Constant
    }
}
