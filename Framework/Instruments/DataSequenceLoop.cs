namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A loop of a DataSequence: over one step's segment (Condition, Count, MarkerOn) or over the steps Start..End.
    /// </summary>
    public class DataSequenceLoop
    {
        /// <summary>
        /// All fields are public and unchecked; nothing keeps Start at or below End.
        /// </summary>
        public LoopConditionE Condition;
        public int Count;
        public bool MarkerOn;
        public int Start;
        public int End;
    }
}
