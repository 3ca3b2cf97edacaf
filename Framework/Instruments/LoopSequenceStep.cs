namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A step that repeats a sub-sequence.
    /// </summary>
    public class LoopSequenceStep : SequenceStep
    {
        public SequenceStep[] SubSequence { get; set; }
    }
}
