using System;
using System.Collections.Generic;
using System.Linq;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A pattern sequence: its blocks, and the steps that play them.
    /// </summary>
    public class PatternSequence
    {
        public PatternBlock[] Blocks { get; set; }

        public SequenceStep[] Sequence { get; set; }

        /// <summary>
        /// The steps the analyzer compares: from the first step marked Sync on, or else the last step.
        /// </summary>
        public SequenceStep[] GetAnalyzerSequence()
        {
            int start = Array.FindIndex(Sequence, step => step is PatternSequenceStep && ((PatternSequenceStep)step).Sync);
            return Sequence.Skip(start >= 0 ? start : Math.Max(0, Sequence.Length - 1)).ToArray();
        }

        /// <summary>The seed of the scrambler, when the coding has one.</summary>
        public uint? ScramblerSeed { get; set; }

        public PatternEncodingE GeneratorBlocksEncoding { get; set; }

        public PatternEncodingE AnalyzerBlocksEncoding { get; set; }

        public List<PatternSequenceEvent> Events { get; } = new List<PatternSequenceEvent>();
    }
}
