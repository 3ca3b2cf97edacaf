using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A macro in a pattern block (instrument settings that apply from there on) or the detail of a sequence event.
    /// </summary>
    public class MacroDescription : PatternBlockDescription
    {
        public string MacroName { get; set; }

        public List<MacroArgumentDescription> Arguments { get; } = new List<MacroArgumentDescription>();
    }
}
