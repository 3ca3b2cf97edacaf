/*
 * Checks the J-BERT sequence generator: the examples program's file output, block file naming, the
 * Hex and Bin data layouts, two-channel mux interleaving and the translation of sequence loops
 * into Loop lines. Block builds pattern blocks in the nested shape the generator reads: an outer
 * block holding a container, which holds one raw-data channel per bit string. BlockFile renders a
 * block file into a string, so the tests assert on text rather than on files.
 */
using System;
using System.IO;
using System.Linq;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    public class JBertTests
    {
        [Fact]
        public void ExampleWritesTheSequenceAndOnePatternFilePerBlock()
        {
            // A fresh temp folder for each run keeps files from earlier runs out of the checks;
            // the folder is deleted at the end of the test.
            string folder = Path.Combine(Path.GetTempPath(), "jbert-" + Guid.NewGuid());
            StringWriter output = new StringWriter(), error = new StringWriter();

            int exitCode = TelbeRen.DormeDor.Examples.Program.Run(new[] { "jbert-files", folder }, output, error);

            Assert.Equal("", error.ToString());
            Assert.Equal(0, exitCode);
            // A Loop line names the first and last block of the loop and then its count; here
            // block 2 alone repeats three times.
            Assert.Equal(new[] { "Version= 1.0", "Start= IMM", "Block 1= Preamble_0.ptrn, TrigOff", "Block 2= Payload_0.ptrn, TrigOn", "Loop= B2, B2, 3" },
                File.ReadAllLines(Path.Combine(folder, "sequence.txt")));
            // Length counts bits: the preamble block carries 16 and the payload block 32.
            Assert.Contains("Length=16", File.ReadAllText(Path.Combine(folder, "Preamble_0.ptrn")));
            Assert.Contains("Length=32", File.ReadAllText(Path.Combine(folder, "Payload_0.ptrn")));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The outer block and its channel blocks share the name. Each bit string becomes one
        /// channel, so passing two strings gives the two-channel input that the mux test needs.
        /// </summary>
        private static PatternBlock Block(string name, params string[] channelBits)
        {
            MultiblockContainerDescription data = new MultiblockContainerDescription();
            foreach (string bits in channelBits)
            {
                PatternBlock channel = new PatternBlock { Name = name };
                channel.Descriptions.Add(new RawdataDescription(bits));
                data.Channels.Add(channel);
            }
            PatternBlock block = new PatternBlock { Name = name };
            block.Descriptions.Add(data);
            return block;
        }

        private static string BlockFile(JBertSequenceGenerator generator, PatternBlock block, PatternFormatE format)
        {
            StringWriter file = new StringWriter();
            generator.GenerateBlockFile(file, block, format);
            return file.ToString();
        }

        [Fact]
        public void FileNameFormatReplacesTokens()
        {
            PatternBlock a = Block("A", "0000"), b = Block("B", "1111");
            PatternSequence sequence = new PatternSequence { Blocks = new[] { a, b } };
            JBertSequenceGenerator generator = new JBertSequenceGenerator { FilenameFormatString = "$N-$I-$C-$$N.ptrn", SourceChannelNumber = 1 };

            Assert.Equal("B-2-1-$N.ptrn", generator.GenerateBlockFilename(sequence, b));
            // With no sequence and no block, the name falls back to analyzer, and both the index
            // and the channel come out as 0 even though SourceChannelNumber is 1.
            Assert.Equal("analyzer-0-0-$N.ptrn", generator.GenerateBlockFilename(null, null));
        }

        [Fact]
        public void HexDataIsWrittenInBytePairsAndLinesOf64DigitsBinDataAsBits()
        {
            // 272 bits make 34 bytes. The leading 1111 plus four zeros give f0. A 64-digit line
            // holds 32 bytes, so the second line carries only the last two bytes, 00 00.
            string bits = "1111" + new string('0', 268);
            JBertSequenceGenerator generator = new JBertSequenceGenerator();

            string hex = BlockFile(generator, Block("A", bits), PatternFormatE.Hex);
            Assert.Contains("Format=Hex", hex);
            // Platform newlines are normalised to \r\n, so this check matches whatever
            // Environment.NewLine the writer used.
            Assert.Contains("Data=\r\nf0 00 00", hex.Replace(Environment.NewLine, "\r\n"));
            Assert.Contains(" 00\r\n00 00", hex);
            Assert.EndsWith("\r\n00 00", hex);

            string bin = BlockFile(generator, Block("A", "1100"), PatternFormatE.Bin);
            Assert.Contains("Format=Bin", bin);
            // Bin data is written as the bit string itself, on the line after Data=.
            Assert.EndsWith("Data=" + Environment.NewLine + "1100", bin);
        }

        [Fact]
        public void MuxPatternInterleavesTwoChannelsBitByBit()
        {
            // Channel 1 is 11110000 and channel 2 is 00001111. Taking one bit from each in turn
            // gives 1010101001010101, which is aa 55, written as a single 16-bit block.
            PatternBlock block = Block("M", "11110000", "00001111");
            JBertSequenceGenerator generator = new JBertSequenceGenerator { UseSecondChannel = true, GenerateMuxPattern = true };

            string hex = BlockFile(generator, block, PatternFormatE.Hex);
            Assert.Contains("Count=1", hex);
            Assert.Contains("Length=16", hex);
            Assert.EndsWith("aa 55", hex);
            Assert.EndsWith("1010101001010101", BlockFile(generator, block, PatternFormatE.Bin));
            // Channels of different lengths, 4 and 8 bits here, cannot be interleaved and raise an
            // exception.
            Assert.Throws<Exception>(() => BlockFile(generator, Block("N", "1111", "00001111"), PatternFormatE.Hex));
        }

        [Fact]
        public void LoopsBecomeLoopLinesExceptTheOuterInfiniteOne()
        {
            PatternBlock a = Block("A", "1111");
            // Every step plays block 0, so the B1 to B4 in the Loop lines come from
            // OriginalStepNumber, not from the block index.
            Func<int, PatternSequenceStep> step = n => new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = n };
            Func<SequenceStepLoopE, SequenceStep[], LoopSequenceStep> loop = (type, steps) => new LoopSequenceStep { LoopType = type, SubSequence = steps };
            PatternSequence sequence = new PatternSequence
            {
                Blocks = new[] { a },
                Sequence = new SequenceStep[] { loop(SequenceStepLoopE.Infinite, new SequenceStep[] {
                    loop(SequenceStepLoopE.ExternalTrigger, new SequenceStep[] { step(1), step(2) }),
                    loop(SequenceStepLoopE.WaitForTrigger, new SequenceStep[] { step(3) }),
                    new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 4, LoopType = SequenceStepLoopE.FixedCount, LoopCount = 5 } }) }
            };
            // With a falling trigger type, an external-trigger loop is written as AuxInFalling, a
            // wait-for-trigger loop as Manual, and a fixed count prints its count.
            JBertSequenceGenerator generator = new JBertSequenceGenerator { TriggerType = TriggerTypeE.Falling };

            StringWriter file = new StringWriter();
            generator.GenerateSequenceData(file, sequence);
            // The outer infinite loop produces no Loop line of its own. Each inner loop spans its
            // first to last step number, and the single fixed-count step loops on itself.
            Assert.Equal(new[] { "Loop= B1, B2, AuxInFalling", "Loop= B3, B3, Manual", "Loop= B4, B4, 5" },
                file.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Where(l => l.StartsWith("Loop")));

            // A fixed-count loop that wraps an infinite loop is rejected, and the exception
            // message mentions nested loops.
            sequence.Sequence = new SequenceStep[] { step(1), loop(SequenceStepLoopE.FixedCount, new SequenceStep[] { loop(SequenceStepLoopE.Infinite, new SequenceStep[] { step(2) }) }) };
            Exception e = Assert.Throws<Exception>(() => generator.GenerateSequenceData(new StringWriter(), sequence));
            Assert.Contains("nested loops", e.Message);
        }
    }
}
