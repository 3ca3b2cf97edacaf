namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A named argument of a macro.
    /// </summary>
    public class MacroArgumentDescription
    {
        /// <summary>
        /// Both are plain strings; the value is not parsed or checked here.
        /// </summary>
        public string ArgumentName { get; set; }

        public string ArgumentValue { get; set; }
    }
}
