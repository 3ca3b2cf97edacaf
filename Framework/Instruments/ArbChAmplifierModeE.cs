namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Output amplifier mode of an arbitrary waveform channel (its name is sent as the route).
    /// </summary>
    public enum ArbChAmplifierModeE
    {
    }
}
