namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A named event of a pattern sequence that a step can branch on; its detail names the event's source and kind.
    /// </summary>
    public class PatternSequenceEvent
    {
        /// <summary>
        /// Both properties start null; nothing here fills or checks them.
        /// </summary>
        public string Name { get; set; }

        public MacroDescription EventDetail { get; set; }
    }
}
