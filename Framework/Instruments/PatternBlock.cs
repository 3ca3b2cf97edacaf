using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A named block of a pattern sequence and the descriptions of its data.
    /// </summary>
    public class PatternBlock
    {
        public string Name { get; set; }

        public List<PatternBlockDescription> Descriptions { get; } = new List<PatternBlockDescription>();
    }
}
