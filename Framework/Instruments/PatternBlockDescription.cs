namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// What a pattern block holds: the base of the description kinds (raw data, hardware PRBS, channels, ...).
    /// </summary>
    public abstract class PatternBlockDescription
    {
    }
}
