namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A step that plays one block of the sequence.
    /// </summary>
    public class PatternSequenceStep : SequenceStep
    {
        public int BlockIndex { get; set; }

        public int OriginalStepNumber { get; set; }

        public string BranchCondition { get; set; }

        public bool Sync { get; set; }

        public bool TriggerOut { get; set; }

        public SequenceBlockControlTargetE BlockControlTarget { get; set; }
    }
}
