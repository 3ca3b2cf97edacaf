/*
 * Builds a two-block pattern sequence in memory and writes it out through JBertSequenceGenerator
 * as one sequence file plus one hex pattern file per block, reporting each path to output. The
 * sequence file must be written first, because GenerateSequenceData returns the blocks that the
 * pattern files are then made from. Each block's file name comes from the generator, so the names
 * written into sequence.txt and the files on disk are derived from the same sequence and block.
 */
using System.IO;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// jbert-files &lt;out-folder&gt;: writes the J-BERT sequence file and the pattern files of a small sequence:
    /// block "Preamble" once, then block "Payload" looped 3 times.
    /// </summary>
    public static class JBertFilesExample
    {
        public static void Run(string folder, TextWriter output)
        {
            // BlockIndex points into Blocks (0 is Preamble, 1 is Payload), so reordering Blocks
            // changes which pattern each step plays.
            PatternSequence sequence = new PatternSequence
            {
                Blocks = new[] { Block("Preamble", "1010101010101010"), Block("Payload", "11110000110011000011111100000000") },
                Sequence = new SequenceStep[]
                {
                    new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 1 },
                    new LoopSequenceStep
                    {
                        LoopType = SequenceStepLoopE.FixedCount,
                        LoopCount = 3,
                        SubSequence = new SequenceStep[] { new PatternSequenceStep { BlockIndex = 1, OriginalStepNumber = 2 } }
                    }
                }
            };
            JBertSequenceGenerator generator = new JBertSequenceGenerator();
            // The writers below fail on a missing folder; CreateDirectory does nothing when it
            // already exists.
            Directory.CreateDirectory(folder);

            PatternBlock[] blocks;
            // The using block closes sequence.txt before it is reported and before any pattern
            // file is written.
            using (StreamWriter writer = new StreamWriter(Path.Combine(folder, "sequence.txt")))
            {
                blocks = generator.GenerateSequenceData(writer, sequence);
            }
            output.WriteLine("Wrote " + Path.Combine(folder, "sequence.txt"));
            foreach (PatternBlock block in blocks)
            {
                string file = Path.Combine(folder, generator.GenerateBlockFilename(sequence, block));
                using (StreamWriter writer = new StreamWriter(file))
                {
                    generator.GenerateBlockFile(writer, block, PatternFormatE.Hex);
                }
                output.WriteLine("Wrote " + file);
            }
        }

        /// <summary>
        /// Wraps one raw bit channel in a multiblock container, and the outer block and its channel
        /// share the name.
        /// </summary>
        private static PatternBlock Block(string name, string bits)
        {
            PatternBlock channel = new PatternBlock { Name = name };
            channel.Descriptions.Add(new RawdataDescription(bits));
            MultiblockContainerDescription data = new MultiblockContainerDescription();
            data.Channels.Add(channel);
            PatternBlock block = new PatternBlock { Name = name };
            block.Descriptions.Add(data);
            return block;
        }
    }
}
