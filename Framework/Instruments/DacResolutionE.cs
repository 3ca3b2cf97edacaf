namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// DAC width of an AWG channel.
    /// </summary>
    public enum DacResolutionE
    {
        DR_12BIT,
        DR_14BIT
    }
}
