namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A sequence of AWG segments: the segment of each step with its loop, the optional loops over steps, and the step
    /// the sequence returns to.
    /// </summary>
    public class DataSequence
    {
        /// <summary>The segment id of each step.</summary>
        public int[] BlockNumber;

        /// <summary>The loop of each step's segment.</summary>
        public DataSequenceLoop[] SegmLoops;

        /// <summary>Loops over ranges of steps; null for a simple sequence.</summary>
        public DataSequenceLoop[] SeqLoops;

        /// <summary>The step the sequence loops back to.</summary>
        public int LoopTo;
    }
}
