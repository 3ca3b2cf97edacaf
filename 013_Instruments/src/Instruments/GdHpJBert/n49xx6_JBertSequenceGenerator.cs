/*
 * Turns a PatternSequence into the text files that a J-BERT pattern generator loads.
 * GenerateSequenceData writes the sequence file header and then walks the step tree through
 * ScanSequence. ScanSequence numbers each pattern step as a block, writes PRBS blocks inline and
 * raw-data blocks as file names, collects the loop lines and gathers the distinct raw-data blocks.
 * For each returned block the caller writes a pattern file with GenerateBlockFile, which adds a
 * header before the bits from GenerateBlockData; GenerateBlockFilename gives the same names the
 * sequence file refers to. The channel, second-channel, mux, trigger and filename settings are
 * shared state read by all of these, so they must be set before generating, and mux mode requires
 * the second channel.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    public class JBertSequenceGenerator
    {
        #region Private fields

        /// <summary>
        /// When true, the block of the analyzer step gets TrigOn in the sequence file even if its
        /// step does not request a trigger output.
        /// </summary>
        private bool m_TriggerOnSyncBlock;
        private string m_FilenameFormatString;
        /// <summary>
        /// Index into the raw container's channel list; in dual-channel and mux modes the second
        /// channel read is this index plus one.
        /// </summary>
        private int m_SourceChannelNumber;
        /// <summary>
        /// Dual-channel output (unless mux is on): sequence version 1.1, doubled PRBS definitions,
        /// "file,A,file,B" entries, Count=2 and two Data sections per pattern file.
        /// </summary>
        private bool m_UseSecondChannel;
        /// <summary>
        /// Interleaves two channels bit by bit into one pattern of double length; every generating
        /// method throws InvalidOperationException if this is set without m_UseSecondChannel.
        /// </summary>
        private bool m_GenerateMuxPattern;
        /// <summary>
        /// Used only as the $C value when GenerateBlockFilename is called with a null sequence or
        /// block.
        /// </summary>
        private int m_AnalyzerChannel;
        /// <summary>
        /// Chooses which AuxIn mode an ExternalTrigger loop uses in GetLoopString.
        /// </summary>
        private TriggerTypeE m_TriggerType;

        #endregion

        #region Public properties
        public string FilenameFormatString
        {
            get
            {
                return m_FilenameFormatString;
            }
            set
            {
                m_FilenameFormatString = value;
            }
        }

        public int SourceChannelNumber
        {
            get
            {
                return m_SourceChannelNumber;
            }
            set
            {
                m_SourceChannelNumber = value;
            }
        }

        public bool TriggerOnSyncBlock
        {
            get
            {
                return m_TriggerOnSyncBlock;
            }
            set
            {
                m_TriggerOnSyncBlock = value;
            }
        }

        public bool UseSecondChannel
        {
            get
            {
                return m_UseSecondChannel;
            }
            set
            {
                m_UseSecondChannel = value;
            }
        }

        public bool GenerateMuxPattern
        {
            get
            {
                return m_GenerateMuxPattern;
            }
            set
            {
                m_GenerateMuxPattern = value;
            }
        }

        public int AnalyzerChannel
        {
            get
            {
                return this.m_AnalyzerChannel;
            }
            set
            {
                this.m_AnalyzerChannel = value;
            }
        }

        public TriggerTypeE TriggerType
        {
            get
            {
                return m_TriggerType;
            }
            set
            {
                m_TriggerType = value;
            }
        }

        #endregion

        #region Public methods

        public JBertSequenceGenerator()
        {
            m_TriggerOnSyncBlock = true;
            m_SourceChannelNumber = 0;
            // With this default, block "Idle" on channel 0 gives "Idle_0.ptrn";
            // m_GenerateMuxPattern is not set here and keeps false.
            m_FilenameFormatString = @"$N_$C.ptrn";
            m_UseSecondChannel = false;
            m_AnalyzerChannel = 0;
            m_TriggerType = TriggerTypeE.Rising;
        }

        /// <summary>
        /// Generates the sequence file (sequence and loop definitions) for J-BERT. The actual pattern files are NOT generated.
        /// </summary>
        /// <param name="output">TextWriter for outputting the sequence file</param>
        /// <param name="sequence">The PatternSequence to generate</param>
        /// <returns>Array of PatternBlock objects that are in the sequence</returns>
        public PatternBlock[] GenerateSequenceData(TextWriter output, PatternSequence sequence)
        {
            // Null input returns an empty array without writing anything to the output.
            if (output == null) return new PatternBlock[0];
            if (sequence == null) return new PatternBlock[0];
            if (sequence.Blocks == null) return new PatternBlock[0];
            if (sequence.Sequence == null) return new PatternBlock[0];

            if (m_GenerateMuxPattern && !m_UseSecondChannel) throw new InvalidOperationException();

            // Only the plain dual-channel mode writes version 1.1; single-channel and mux output
            // both write 1.0.
            if (m_UseSecondChannel && !m_GenerateMuxPattern)
            {
                output.WriteLine("Version= 1.1");
            }
            else
            {
                output.WriteLine("Version= 1.0");
            }
            output.WriteLine("Start= IMM");

            var blockDefinitions = new List<string>();
            var loopDefinitions = new List<string>();
            var blockList = new List<PatternBlock>();
            // Starts at 0 because ScanSequence adds one before using it, so the first block is
            // "Block 1".
            int lastBlockIndex = 0;

            // Block and loop lines are collected in separate lists, so every Block line is written
            // before any Loop line, whatever order the steps come in.
            ScanSequence(sequence, sequence.Sequence, true, false, blockList, blockDefinitions, ref lastBlockIndex, loopDefinitions);

            foreach (string def in blockDefinitions)
            {
                output.WriteLine(def);
            }
            foreach (string def in loopDefinitions)
            {
                output.WriteLine(def);
            }

            return blockList.ToArray();
        }

        /// <summary>
        /// Generates the actual EPA pattern file for a PatternBlock into a TextWriter.
        /// </summary>
        /// <param name="output">TextWriter for outputting the pattern file</param>
        /// <param name="block">The pattern block to generate</param>
        /// <param name="patternFormat">Format of the output data</param>
        public void GenerateBlockData(TextWriter output, PatternBlock block, PatternFormatE patternFormat, int sourceChannelNumber)
        {
            // Exactly one description is required, and it must be a raw container whose channels
            // each hold a RawdataDescription as their first description.
            if (block.Descriptions.Count != 1) throw new Exception("Cannot generate pattern file for block \""
                + block.Name
                + "\": invalid data");

            if (m_GenerateMuxPattern && !m_UseSecondChannel) throw new InvalidOperationException();

            var raw = block.Descriptions[0] as MultiblockContainerDescription;
            if (raw == null) throw new Exception("Cannot generate pattern file for block \""
                + block.Name + "\": no raw data defined");

            // The channel list is only checked against the upper bound of the requested channel.
            if (sourceChannelNumber >= raw.Channels.Count) throw new Exception("Cannot generate pattern file for block \""
                + block.Name
                + "\": not enough channels defined");

            // The bit length is taken from the requested channel; in mux mode the next channel
            // must have the same length or an exception is thrown.
            int length = ((RawdataDescription)(raw.Channels[sourceChannelNumber].Descriptions[0])).LengthInBits;
            int length2 = length;
            if (m_GenerateMuxPattern)
            {
                // In MUX pattern generation mode the two channels are interleaved bit by bit.
                // Requirements: the size of both channels are equal
                // Possible scenarios:
                // Source channel 1, Source channel 2   - normal 1:2 mux - 
                // Source channel P, Source channel P+1 - in case of 4:8 or 8:16 mux (in the second phase)

                length2 = ((RawdataDescription)(raw.Channels[sourceChannelNumber + 1].Descriptions[0])).LengthInBits;

                if (length != length2)
                {
                    throw new Exception("Cannot generate MUX hex pattern for block \""
                        + block.Name
                        + "\": channels are not equal in length");
                }
            }

            if (patternFormat == PatternFormatE.Hex)
            {
                // Hex output needs whole nibbles, so the length must be a multiple of 4 bits; in
                // mux mode this is the length of one channel.
                if ((length % 4) != 0)
                {
                    throw new Exception("Cannot generate hex pattern for block \""
                        + block.Name
                        + "\": granularity is not 4 bit");
                }

                string hexData;
                if (m_GenerateMuxPattern)
                {
                    // We need a bitwise interleaving between the two channels
                    // This is much easier to do with the binary data just to use converting at the end
                    // Because EPA file format insists using 4 char per word we have at least 4 bits per word
                    // (16 bits in total per word)
                    string chan1bin = ((RawdataDescription)(raw.Channels[sourceChannelNumber].Descriptions[0])).GetBinData();
                    string chan2bin = ((RawdataDescription)(raw.Channels[sourceChannelNumber + 1].Descriptions[0])).GetBinData();
                    StringBuilder hexBuilder = new StringBuilder(length * 2);
                    // Each step takes 4 bits from each channel, alternating first channel then
                    // second, so chan1 "1010" and chan2 "0000" give "10001000" = 0x88, written as
                    // "88"; the result has length/2 hex characters.
                    for (int i = 0; i < length; i += 4) // We want to iterate through in every 4 bits, because we produce 8 bits output in each step - this way we can use a byte for a hex data with two leading zeros
                    {
                        string byteBuilder = Convert.ToString(
                            Convert.ToByte(
                            chan1bin[i].ToString() + chan2bin[i].ToString()
                            + chan1bin[i + 1].ToString() + chan2bin[i + 1].ToString()
                            + chan1bin[i + 2].ToString() + chan2bin[i + 2].ToString()
                            + chan1bin[i + 3].ToString() + chan2bin[i + 3].ToString(),
                            2), // converting to byte from binary string
                            16); // converting to string with hex format
                        // Convert.ToString(byte, 16) drops leading zeros, so 0x05 comes back as
                        // "5" and is padded to "05" to keep two characters per byte.
                        if (byteBuilder.Length < 2) byteBuilder = "0" + byteBuilder; // If we lost a leading zero we must compensate it
                        hexBuilder.Append(byteBuilder);
                    }
                    hexData = hexBuilder.ToString();
                }
                else
                {
                    hexData = ((RawdataDescription)(raw.Channels[sourceChannelNumber].Descriptions[0])).GetHexData();
                }

                // Writes the hex characters in pairs separated by spaces and starts a new CRLF
                // line every 64 characters (32 bytes) instead of a space; for example, a space
                // goes before c=2 and a line break before c=64.
                for (int c = 0; c < hexData.Length; c++)
                {
                    if (((c % 64) == 0) && (c != 0))
                    {
                        output.Write("\r\n");
                    }
                    else
                    {
                        if (((c % 2) == 0) && (c != 0))
                        {
                            output.Write(" ");
                        }
                    }
                    output.Write(hexData[c]);
                }
            }
            else if (patternFormat == PatternFormatE.Bin)
            {
                // Mux binary output writes one bit from each channel in turn, giving 2*length
                // characters; non-mux writes the channel's binary string unbroken.
                if (m_GenerateMuxPattern)
                {
                    string chan1Data = ((RawdataDescription)(raw.Channels[sourceChannelNumber].Descriptions[0])).GetBinData();
                    string chan2Data = ((RawdataDescription)(raw.Channels[sourceChannelNumber + 1].Descriptions[0])).GetBinData();

                    for (int c = 0; c < length; c++)
                    {
                        output.Write(chan1Data[c]);
                        output.Write(chan2Data[c]);
                    }
                }
                else
                {
                    string data = ((RawdataDescription)(raw.Channels[sourceChannelNumber].Descriptions[0])).GetBinData();
                    output.Write(data);
                }
            }
            else
            {
                throw new Exception("Cannot generate pattern file for block \""
                    + block.Name
                    + "\": unsupported output data format requested");
            }


        }


        /// <summary>
        /// Gets the PRBS data for a block, to make static PRBS definitions for J-BERT.
        /// </summary>
        /// <param name="block">The pattern block</param>
        /// <param name="order">When this function returns, contains teh PRBS polynomial order</param>
        /// <param name="length">When this function returns, contains the PRBS length</param>
        /// <param name="invert">When this function returns, true if the PRBS is inverted</param>
        /// <returns>true if the block was a static PRBS block, otherwise false</returns>
        public bool GetBlockPrbsData(PatternBlock block, int sourceChannelNumber, out int order, out int length, out bool invert)
        {
            if (block.Descriptions.Count != 1) throw new Exception("Cannot generate pattern file for block \""
                + block.Name
                + "\": invalid data");

            // A hardware PRBS block is not written as a file; its order, length and invert flag
            // are read here so the caller can define it statically.
            var prbs = block.Descriptions[0] as HardwarePrbsDescription;
            if (prbs != null)
            {
                order = prbs.Order;
                length = prbs.Length;
                invert = prbs.Invert;
                return true;
            }
            else if (block.Descriptions[0] is ILTDescription)
            {
                // Link-training blocks are rejected; any other description type returns false with
                // all outputs zeroed.
                throw new Exception("Link Training feature not supported for JBERT");
            }

            order = 0;
            length = 0;
            invert = false;
            return false;
        }


        /// <summary>
        /// Generates the complete EPA pattern file for a PatternBlock into a TextWriter.
        /// </summary>
        /// <param name="output">TextWriter for outputting the pattern file</param>
        /// <param name="block">The pattern block to generate</param>
        /// <param name="patternFormat">Format of the output data</param>
        public void GenerateBlockFile(TextWriter output, PatternBlock block, PatternFormatE patternFormat)
        {
            // Stays 0 unless the block is a raw container, which makes the check below reject PRBS
            // and other blocks.
            int length = 0;

            if (block.Descriptions.Count != 1) throw new Exception("Cannot generate pattern file for block \""
                + block.Name
                + "\": invalid data");

            if (m_GenerateMuxPattern && !m_UseSecondChannel) throw new InvalidOperationException();

            var raw = block.Descriptions[0] as MultiblockContainerDescription;
            if (raw != null)
            {
                if (m_SourceChannelNumber >= raw.Channels.Count) throw new Exception("Cannot generate pattern file for block \""
                + block.Name
                + "\": not enough channels defined");

                length = ((RawdataDescription)(raw.Channels[this.m_SourceChannelNumber].Descriptions[0])).LengthInBits;
            }

            if (length <= 0) throw new Exception("Cannot generate pattern file for block \""
                + block.Name
                + "\": no raw data defined");

            // Writes the EPA 2.0 header; Format is the enum name of patternFormat, and the data
            // follows the Data= line.
            output.WriteLine("Version=EPA 2.0");
            output.WriteLine("Format=" + patternFormat.ToString());
            output.WriteLine("Description=" + block.Name);
            if (m_UseSecondChannel && !m_GenerateMuxPattern)
            {
                output.WriteLine("Count=2");
            }
            else
            {
                output.WriteLine("Count=1");
            }
            // Mux data interleaves two equal channels, so the declared length is twice one
            // channel's bit count.
            if (m_GenerateMuxPattern)
            {
                output.WriteLine("Length=" + (2 * length).ToString());
            }
            else
            {
                output.WriteLine("Length=" + length.ToString());
            }
            output.WriteLine("Data=");

            // GenerateBlockData repeats the description and mux checks and writes the first
            // channel's data with no trailing newline.
            GenerateBlockData(output, block, patternFormat, m_SourceChannelNumber);

            if (m_UseSecondChannel && !m_GenerateMuxPattern)
            {
                // Ends the last data line of the first channel so that the second channel's Data=
                // header starts on its own line.
                output.WriteLine("");
                output.WriteLine("Data=");

                GenerateBlockData(output, block, patternFormat, m_SourceChannelNumber + 1);
            }
        }


        /// <summary>
        /// Gets the pattern block used as the analyzer pattern.
        /// </summary>
        /// <param name="sequence">The sequence to scan</param>
        /// <returns>The pattern block, or null if no analyzer block exists in the sequence.</returns>
        public PatternBlock GetAnalyzerBlock(PatternSequence sequence)
        {
            var analyzerStep = GetAnalyzerStep(sequence);

            // Returns null when GetAnalyzerStep does not find one of the shapes it recognizes.
            if (analyzerStep == null) return null;

            return sequence.Blocks[analyzerStep.BlockIndex];
        }

        /// <summary>
        /// Generates the filename for a block using the active file name format string.
        /// </summary>
        /// <param name="sequence">PatternSequence containing the block</param>
        /// <param name="block">Block to get the filename for</param>
        public string GenerateBlockFilename(PatternSequence sequence, PatternBlock block)
        {
            // If either argument is null, the name comes from "analyzer", the analyzer channel and
            // index 0. Otherwise it uses the block name, the source channel and the 1-based
            // position, which matches the name ScanSequence writes into the sequence file.
            if (sequence == null | block == null) return ProcessFilenameFormatString(m_FilenameFormatString, "analyzer", m_AnalyzerChannel, 0);
            else return ProcessFilenameFormatString(m_FilenameFormatString, block.Name, m_SourceChannelNumber, GetBlockNumber(sequence, block));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Recognizes only two shapes of analyzer sequence: a single pattern step, or a single loop
        /// containing exactly one pattern step. Anything else yields null.
        /// </summary>
        private PatternSequenceStep GetAnalyzerStep(PatternSequence sequence)
        {
            var analyzerSequence = sequence.GetAnalyzerSequence();

            if (analyzerSequence.Length == 1)
            {
                if (analyzerSequence[0] is PatternSequenceStep)
                {
                    return (PatternSequenceStep)analyzerSequence[0];
                }
                else if (analyzerSequence[0] is LoopSequenceStep)
                {
                    var loop = (LoopSequenceStep)analyzerSequence[0];
                    if (loop.SubSequence.Length == 1
                        && loop.SubSequence[0] is PatternSequenceStep)
                    {
                        return (PatternSequenceStep)loop.SubSequence[0];
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Visits steps depth-first, giving each pattern step occurrence the next block number
        /// through lastBlockIndex, so a block used twice gets two Block lines. isInsideRealLoop
        /// marks that an enclosing loop will emit its own Loop line, which is how nesting is
        /// limited.
        /// </summary>
        private void ScanSequence(PatternSequence patternSequence, SequenceStep[] sequence,
            bool isTopLevel, bool isInsideRealLoop, List<PatternBlock> blockList, List<string> blockDefinitions, ref int lastBlockIndex, List<string> loopDefinitions)
        {
            foreach (var step in sequence)
            {
                if (step is PatternSequenceStep)
                {
                    var ped = (PatternSequenceStep)step;
                    if (ped.BranchCondition != null)
                    {
                        throw new Exception("Sequence branching is not supported with J-BERT");
                    }
                    if (ped.Sync)
                    {
                        throw new Exception("Explicit sequence synchronization is not supported with J-BERT");
                    }
                    // Descriptions[0] is read without a count check, unlike in the public
                    // generators.
                    var block = patternSequence.Blocks[ped.BlockIndex];
                    int thisBlockIndex = lastBlockIndex + 1;

                    var blDef = new StringBuilder();
                    blDef.Append(@"Block " + thisBlockIndex.ToString() + @"= ");

                    var raw = block.Descriptions[0] as HardwarePrbsDescription;
                    if (raw != null)
                    {
                        // PRBS blocks are defined inline, for example order 7 and length 127 give
                        // "PRBS7, 127"; dual-channel mode repeats the definition for the second
                        // channel.
                        string oneBlockDef = @"PRBS" + raw.Order.ToString() + @", " + raw.Length.ToString();

                        if (m_UseSecondChannel && !m_GenerateMuxPattern)
                        {
                            blDef.Append(oneBlockDef + @", " + oneBlockDef);
                        }
                        else
                        {
                            blDef.Append(oneBlockDef);
                        }
                    }
                    else if (block.Descriptions[0] is MultiblockContainerDescription)
                    {
                        string blockFileName = ProcessFilenameFormatString(m_FilenameFormatString, block.Name, m_SourceChannelNumber, GetBlockNumber(patternSequence, block));

                        if (m_UseSecondChannel && !m_GenerateMuxPattern)
                        {
                            blDef.Append(blockFileName + @",A," + blockFileName + @",B");
                        }
                        else
                        {
                            blDef.Append(blockFileName);
                        }

                        // Only raw blocks need pattern files; the list keeps the first occurrence
                        // of each block object, so repeated use does not produce duplicate files.
                        if (!blockList.Contains(block))
                        {
                            blockList.Add(block);
                        }
                    }
                    else
                    {
                        throw new Exception("Invalid block in the sequence (\""
                        + block.Name
                        + "\" contains other things but PRBS and raw data). Try to run the script-processors and the postprocessor first.");
                    }

                    // The analyzer step is matched by OriginalStepNumber rather than by reference;
                    // it is looked up again for each pattern step.
                    var ape = GetAnalyzerStep(patternSequence);
                    bool isApe = ape != null && ape.OriginalStepNumber == ped.OriginalStepNumber;

                    if (ped.TriggerOut || (m_TriggerOnSyncBlock & isApe))
                    {
                        blDef.Append(@", TrigOn");
                    }
                    else
                    {
                        blDef.Append(@", TrigOff");
                    }

                    // A pattern step with its own loop type becomes a loop over just its own
                    // block, for example "Loop= B3, B3, 5"; a null result means it runs once.
                    string loopString = GetLoopString(ped, thisBlockIndex, thisBlockIndex);
                    if (loopString != null) { loopDefinitions.Add(loopString); }

                    blockDefinitions.Add(blDef.ToString());
                    // Advancing the shared counter lets the enclosing loop find its last block
                    // after recursion.
                    lastBlockIndex = thisBlockIndex;
                }
                else if (step is LoopSequenceStep)
                {
                    if (isInsideRealLoop)
                    {
                        throw new Exception("Sequence cannot contain nested loops (except for the infinite outer loop).");
                    }
                    var loop = (LoopSequenceStep)step;

                    // Only an infinite loop that is the sole top-level step counts as the outer
                    // loop: it emits no Loop line, and its children are scanned as not being
                    // inside a real loop, so one real loop may still sit inside it.
                    bool isInfLoop = isTopLevel && (sequence.Length == 1) && loop.LoopType == SequenceStepLoopE.Infinite;

                    // Records the number the loop's first block will get; after recursion,
                    // lastBlockIndex holds its last block. For [Inf [x3 [A, B]]] this gives Blocks
                    // 1 and 2 and "Loop= B1, B2, 3".
                    int firstBlock = lastBlockIndex + 1;
                    ScanSequence(patternSequence, loop.SubSequence, false, !isInfLoop, blockList, blockDefinitions, ref lastBlockIndex, loopDefinitions);
                    int lastBlockInLoop = lastBlockIndex;

                    if (lastBlockInLoop >= firstBlock)
                    {
                        // If after going through the sub-sequence the "last block" index is greater than the
                        // "first block" index, we have a block.

                        if (!isInfLoop)
                        {
                            string loopString = GetLoopString(loop, firstBlock, lastBlockInLoop);
                            if (loopString != null)
                            {
                                loopDefinitions.Add(loopString);
                            }
                            else
                            {
                                // For a loop step, a null loop string (for example FixedCount with
                                // a count of 1) is treated as an error rather than a single run.
                                throw new Exception("Internal error: invalid loop in sequence");
                            }
                        }
                        // If this is an infinite loop at "top level", we just ignore it, because J-BERT does not have
                        // such an advanced looping concept - but it can loop blocks/block sequences without differences
                    }
                    else
                    {
                        throw new Exception("Internal error: empty loop");
                    }
                }
                else
                {
                    throw new Exception("Internal error: invalid item in sequence");
                }
            }
        }


        /// <summary>
        /// Maps the loop type to the J-BERT repeat mode and returns a loop spanning the given block
        /// numbers. Null means no loop line, which covers FixedCount at or below 1 and any other
        /// type.
        /// </summary>
        private string GetLoopString(SequenceStep step, int startBlock, int endBlock)
        {
            string loopRepeatmode;

            if (step.LoopType == SequenceStepLoopE.Infinite)
            {
                loopRepeatmode = @"INF";
            }
            else if (step.LoopType == SequenceStepLoopE.ExternalTrigger)
            {
                if (TriggerType == TriggerTypeE.Rising)
                {
                    loopRepeatmode = @"AuxInRising";
                }
                else if (TriggerType == TriggerTypeE.Falling)
                {
                    loopRepeatmode = @"AuxInFalling";
                }
                else if (TriggerType == TriggerTypeE.High)
                {
                    loopRepeatmode = @"AuxInHi";
                }
                else
                {
                    // Any trigger type other than Rising, Falling or High falls back to the
                    // low-level AuxIn mode.
                    loopRepeatmode = @"AuxInLo";
                }
            }
            else if (step.LoopType == SequenceStepLoopE.WaitForTrigger)
            {
                loopRepeatmode = @"Manual";
            }
            else if (step.LoopType == SequenceStepLoopE.FixedCount && step.LoopCount > 1)
            {
                loopRepeatmode = step.LoopCount.ToString();
            }
            else
            {
                return null;
            }

            return @"Loop= B" + startBlock.ToString() + @", B" + endBlock.ToString() + @", " + loopRepeatmode;
        }



        /// <summary>
        /// Finds the first block with the same name and returns its 1-based position, or null if
        /// none match; blocks with duplicate names all resolve to the first one.
        /// </summary>
        private int? GetBlockNumber(PatternSequence sequence, PatternBlock block)
        {
            for (int blockindex = 0; blockindex < sequence.Blocks.Length; blockindex++)
            {
                if (sequence.Blocks[blockindex].Name == block.Name)
                {
                    return blockindex + 1;
                }
            }
            return null;
        }

        private string ProcessFilenameFormatString(string formatString, string blockName, int channel, int? index)
        {
            string indexString = "";
            if (index != null) indexString = index.ToString();
            string channelString = channel.ToString();

            // Replace $x with x, unless $ is preceded by another $
            // Order is important. Concentrate on '$$' before
            // matching for '$N' or '$x' etc
            formatString = Regex.Replace(formatString, @"(?<!\$)\$N", blockName);
            // The lookbehind skips a $ preceded by another $, so "$$C" survives to the final step.
            formatString = Regex.Replace(formatString, @"(?<!\$)\$C", channelString);
            formatString = Regex.Replace(formatString, @"(?<!\$)\$I", indexString);

            // Replace $$ with $
            formatString = Regex.Replace(formatString, @"\$\$", @"$");

            // format the whole expression
            return formatString;
        }




        #endregion
    }
}
