namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Condition of a loop of a data sequence.
    /// </summary>
    public enum LoopConditionE
    {
        NONE,
        PLAY_COUNT,
        INFINITE,
        UNCONDITIONAL,
        SINGLE
    }
}
