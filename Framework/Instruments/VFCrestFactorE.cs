namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Peak-to-average ratio of a noise signal.
    /// </summary>
    public enum VFCrestFactorE
    {
        _14dB,
        _12dB,
        _10dB,
        _8dB,
        User
    }
}
