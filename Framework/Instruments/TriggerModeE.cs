namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// How an AWG runs: continuously, gated or triggered.
    /// </summary>
    public enum TriggerModeE
    {
        CONTinuous,
        GATE,
        SCRipted
    }
}
