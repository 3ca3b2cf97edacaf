namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Arm source of an 81150A channel (:ARM:SOUR IMM|INT2|EXT|MAN).
    /// </summary>
    public enum VFAg81150ATriggerModeE
    {
        Immediate,
        Internal2,
        External,
        Manual
    }
}
