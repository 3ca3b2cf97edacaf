namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A step of a pattern sequence and how it repeats.
    /// </summary>
    public abstract class SequenceStep
    {
        public SequenceStepLoopE LoopType { get; set; }

        public int LoopCount { get; set; } = 1;
    }
}
