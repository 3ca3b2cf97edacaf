namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Where an AWG sequencer is: its run state and the sequence table entry it plays.
    /// </summary>
    public class AwgSequenceState
    {
        /// <summary>
        /// Plain values with no checks; nothing here fixes whether entries count from 0 or 1.
        /// </summary>
        public int ActiveSequenceTableEntry { get; set; }
        public AwgSequenceRunE State { get; set; }
    }
}
