namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// How a sequence step repeats.
    /// </summary>
    public enum SequenceStepLoopE
    {
        FixedCount,
        Infinite,
        ExternalTrigger,
        WaitForTrigger,
        Conditional
    }
}
