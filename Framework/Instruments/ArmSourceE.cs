namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// What starts (arms) an AWG.
    /// </summary>
    public enum ArmSourceE
    {
        Immediate,
        INTernal,
        EXTERNAL
    }
}
