/*
 * Exercises the M8000 drivers against the SCPI simulator in two ways. Simulated.RunHost runs a
 * list of member calls on a named instrument class and prints each as call = result. Other tests
 * connect drivers directly to a started simulator. The tests cover analyzer settings and
 * alignment, counter and ratio parsing, pattern upload and sequence XML from
 * M8000SequenceGenerator, pattern capture, PAM4 set-up, the AWG module and the J-BERT facade.
 * Tests that start a simulator disconnect and stop it in finally, so a failing assertion does not
 * leave it running. Helpers build pattern blocks and flatten XML so assertions ignore indentation.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The M8000 analyzer, pattern and sequence, capture, PAM4, AWG module and J-BERT facade jobs, and the rules
    /// they rest on.</summary>
    public class M8000AnalyzerAndPatternTests
    {
        /// <summary>
        /// Prefix for the host's call strings that addresses the first data-in channel, which the
        /// raw queries below name M1.DataIn1.
        /// </summary>
        private const string In = "GetDataInChannel(0).";

        [Fact]
        public void HostDrivesTheAnalyzer()
        {
            // Most setters are followed by either the driver's getter or a raw SCPI query. Each
            // value is thus checked either as the driver reads it or as the instrument stores it.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", In + "SetSyncType(MANual)", In + "SetSyncLossThreshold(0.1)",
                "QueryString(\":DATA:SYNC:TYPE? 'M1.DataIn1'\")", In + "SetInputSamplingEdgeDelay(1e-11)", In + "GetInputSamplingEdgeDelay()",
                In + "SetInputPolarity(INVerted)", In + "ComparatorChannel.InputPolarity.Get()", In + "SetInputSquelchThresholdValue(0.05)",
                In + "SetInputTerminationConfiguration(UNBalanced)", "QueryString(\":INP:TCON? 'M1.DataIn1'\")", In + "SetInputCdrState(true)",
                In + "SetInputCdrLoopOrder(SECond)", In + "CdrCustomizableScpiChannel.CdrLoopOrder.Get()", In + "GetInputCdrPeakingMaximum()",
                In + "SetInputEqualizationPreset(3)", In + "InputEqualizationChannel.InputEqualization.Get()", In + "GetNumberOfInputEqualizationPresets()",
                In + "AutoAlign(\"00:00:05\")", In + "GetBitCountersSinceLastReset()", In + "GetSymbolCountersSinceLastReset()",
                In + "GetInstantaneousBer()", In + "GetInstantaneousSer()");

            // The raw query answers with the short SCPI form MAN. The driver's polarity getter, by
            // contrast, returns the enum name INVerted.
            Assert.Contains("'M1.DataIn1'\") = MAN", output);
            Assert.Contains(In + "GetInputSamplingEdgeDelay() = 1E-11", output);
            Assert.Contains("InputPolarity.Get() = INVerted", output);
            Assert.Contains(":INP:TCON? 'M1.DataIn1'\") = UNB", output);
            Assert.Contains("CdrLoopOrder.Get() = SECond", output);
            Assert.Contains(In + "GetInputCdrPeakingMaximum() = 3", output);
            // Equalization preset 3 is stored and read back as P3.
            Assert.Contains("InputEqualization.Get() = P3", output);
            Assert.Contains(In + "GetNumberOfInputEqualizationPresets() = 10", output);
            Assert.Contains(In + "AutoAlign(\"00:00:05\") = Successful", output);
            // since the align's last reset (third read): 8e9 bits, 6 errors; 1.6e9 symbols, 12 errors two reads on
            Assert.Contains(In + "GetBitCountersSinceLastReset() = 8000000000, 6", output);
            Assert.Contains(In + "GetSymbolCountersSinceLastReset() = 1600000000, 12", output);
            Assert.Contains(In + "GetInstantaneousBer() = 5E-10", output);
            Assert.Contains(In + "GetInstantaneousSer() = 7.5E-09", output);
        }

        [Fact]
        public void AutoAlignStopsAtItsTimeoutAndNeedsReceivedData()
        {
            // Each profile line pairs a query with its scripted reply. Both simulators share these
            // replies and differ only in the bit counter replies appended to them below.
            const string Profile = "*IDN?=Keysight Technologies,M8070B,DE1,7.5.700.8\n*OPT?=(M1-M8041A,G16,C16)\n"
                + ":SYST:INF:IDEN?=(M1.System,M1.ClkGen,M1.DataIn1,M1.DataOut1)\n:STAT:INST:RUN? 'M1.DataIn1'=1\n:STAT:INST:CLOS? 'M1.DataIn1'=0\n"
                + ":SOUR:FREQ? 'M1.ClkGen'=8000000000\n*STB?=0\n*ESR?=0\n:FETCH:IBER? 'M1.DataIn1'=1.0,0,0\n";
            // The running simulator scripts a second bit counter reply of 8e9 bits, so its
            // counters advance. The stopped one has only the 10-bit reply, so its counters never
            // move.
            ScpiSimulator running = Simulated.StartWithProfile(Profile + ":FETCH:BCO? 'M1.DataIn1'=1.0,0,10,10,0,0\n:FETCH:BCO? 'M1.DataIn1'=2.0,0,8000000000,8000000000,0,0\n");
            ScpiSimulator stopped = Simulated.StartWithProfile(Profile + ":FETCH:BCO? 'M1.DataIn1'=1.0,0,10,10,0,0\n");
            M8020A m8020a = Simulated.Connected<M8020A>("M8020A.dll", running), idle = Simulated.Connected<M8020A>("M8020A.dll", stopped);
            try
            {
                DateTime start = DateTime.Now;
                // With counters advancing, the align runs out its one-second timeout and reports
                // Aborted; the elapsed-time check confirms that it actually waited.
                Assert.Equal(M8000AutoAlignStateE.Aborted, m8020a.GetDataInChannel(0).AutoAlign(TimeSpan.FromSeconds(1), null, M8000AlignTypeE.Voltage));
                Assert.True(DateTime.Now - start > TimeSpan.FromSeconds(1));
                Assert.Equal("", m8020a.QueryString(":INP:ALIG:EYE:ACEN? 'M1.DataIn1'"));   // started as a voltage align, stopped
                Assert.Equal("", m8020a.QueryString(":INP:ALIG:EYE:ABOR? 'M1.DataIn1'"));
                // Without advancing counters, the align ends as Failed rather than Aborted. The
                // following AUTO? query is expected to raise on that simulator.
                Assert.Equal(M8000AutoAlignStateE.Failed, idle.GetDataInChannel(0).AutoAlign(TimeSpan.FromSeconds(1)));
                Assert.Throws<VFInstrumentException>(() => idle.QueryString(":INP:ALIG:EYE:AUTO? 'M1.DataIn1'"));
            }
            finally
            {
                m8020a.Disconnect();
                idle.Disconnect();
                running.Stop();
                stopped.Stop();
            }
        }

        [Fact]
        public void CountersAndRatiosAreParsedByTheirReplyLength()
        {
            // Fourteen fields carry bit, symbol and frame counters. Counted bits add fields 2 and
            // 3 (100 + 50 = 150), erroneous bits add fields 4 and 5 (3 + 1 = 4), and field 6 holds
            // the compared symbols.
            Counters symbols = Counters.FromStringArray("2.5,0,100,50,3,1,40,2,0,0,7,45,5,1".Split(','));
            Assert.Equal(150, symbols.CountedBits);
            Assert.Equal(4, symbols.ErroneousBits);
            Assert.Equal(40, symbols.ComparedSymbols);
            Assert.Equal(7, symbols.FillerSymbols);
            Assert.Equal(1, symbols.ErroredFrames);
            Assert.Null(symbols.Blocks);

            // Thirteen fields mean block counters instead of symbol counters. Field 6 becomes
            // Blocks (20), the filler count moves to field 9 and frames to field 11, and the
            // symbol fields stay null.
            Counters blocks = Counters.FromStringArray("2.5,0,100,50,3,1,20,2,0,6,1,5,1".Split(','));
            Assert.Equal(20, blocks.Blocks);
            Assert.Equal(6, blocks.FillerSymbols);
            Assert.Equal(5, blocks.Frames);
            Assert.Null(blocks.ComparedSymbols);

            // Six fields hold only the timestamp and the bit counters, so every later counter is
            // null.
            Counters bitsOnly = Counters.FromStringArray("2.5,0,100,50,3,1".Split(','));
            Assert.Equal(2.5, bitsOnly.TimeStamp);
            Assert.Null(bitsOnly.Frames);

            // Eight fields give symbol ratios: field 3 is the symbol error ratio and field 7 the
            // frame error ratio.
            ErrorRatios symbolRatios = ErrorRatios.FromStringArray("1,0,1E-9,2E-8,0,0,0.5,3E-4".Split(','));
            Assert.Equal(2E-8, symbolRatios.SymbolErrorRatio);
            Assert.Equal(3E-4, symbolRatios.FrameErrorRatio);
            // Six fields give block ratios instead, so field 3 is read as the block error ratio
            // and the symbol ratio stays null. With only three fields, the frame ratio is null as
            // well.
            ErrorRatios blockRatios = ErrorRatios.FromStringArray("1,0,1E-9,4E-6,0.25,3E-4".Split(','));
            Assert.Equal(4E-6, blockRatios.BlockErrorRatio);
            Assert.Null(blockRatios.SymbolErrorRatio);
            Assert.Null(ErrorRatios.FromStringArray("1,0,1E-9".Split(',')).FrameErrorRatio);
        }

        /// <summary>A block of raw data for one channel.</summary>
        private static PatternBlock DataBlock(string name, params PatternBlockDescription[] descriptions)
        {
            // The channel and the outer block share the name. The outer block's only description
            // is the container holding this single channel.
            PatternBlock channel = new PatternBlock { Name = name };
            channel.Descriptions.AddRange(descriptions);
            MultiblockContainerDescription container = new MultiblockContainerDescription();
            container.Channels.Add(channel);
            PatternBlock block = new PatternBlock { Name = name };
            block.Descriptions.Add(container);
            return block;
        }

        private static string Flat(string xml)
        {
            // Whitespace between tags is removed, so assertions can match one-line XML regardless
            // of indentation or newline style.
            return Regex.Replace(xml, @">\s+<", "><");
        }

        /// <summary>
        /// A hardware PRBS has no container or raw data. The sequence test expects it inline as a
        /// prbs element with block length 1024, not uploaded as a pattern.
        /// </summary>
        private static PatternBlock PrbsBlock(string name, int order, int length)
        {
            PatternBlock block = new PatternBlock { Name = name };
            block.Descriptions.Add(new HardwarePrbsDescription { Order = order, Length = length });
            return block;
        }

        [Fact]
        public void HostCreatesAndDeletesPatternsAndTheGeneratedSequencePlaysOnTheGenerator()
        {
            // F0A5C3E1 is 32 bits of hex. The IDAT reply returns it as a definite-length block: #,
            // then the digit count 1, then the length 8, then the eight characters.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", "SetPattern(\"Pattern1\", \"F0A5C3E1\", Hex, NORZ, 32)",
                "QueryString(\":DATA:PATT:USE? 'Pattern1'\")", "QueryString(\":DATA:PATT:IDAT? 'Pattern1',0\")", "GetPatternLength(\"Pattern1\")",
                "DeletePattern(\"Pattern1\")", "QueryString(\":DATA:PATT:DEL? 'Pattern1'\")");
            // The USE? reply starts with the length 32 and the NORZ coding passed to SetPattern.
            Assert.Contains("'Pattern1'\") = 32,NORZ,ON,ON", output);
            Assert.Contains("'Pattern1',0\") = 32,#18F0A5C3E1", output);
            Assert.Contains("GetPatternLength(\"Pattern1\") = 32", output);
            // A successful delete leaves an empty reply line.
            Assert.Contains("QueryString(\":DATA:PATT:DEL? 'Pattern1'\") = " + Environment.NewLine, output);

            // Step 1 plays the 16-bit preamble once; an infinite loop then repeats the PRBS block
            // as step 2.
            PatternSequence sequence = new PatternSequence
            {
                Blocks = new[] { DataBlock("Preamble", new RawdataDescription("1111000011110000")), PrbsBlock("Prbs", 7, 1024) },
                Sequence = new SequenceStep[] { new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 1 },
                    new LoopSequenceStep { LoopType = SequenceStepLoopE.Infinite, SubSequence = new SequenceStep[] { new PatternSequenceStep { BlockIndex = 1, OriginalStepNumber = 2 } } } }
            };
            ScpiSimulator simulator = Simulated.Start("M8020A");
            M8020A m8020a = Simulated.Connected<M8020A>("M8020A.dll", simulator);
            try
            {
                // $N and $C become the block name and the channel identifier, which gives
                // current:Preamble_M1.DataOut1 for the preamble.
                M8000SequenceGenerator generator = new M8000SequenceGenerator { FilenameFormatString = "current:$N_$C" };
                StringWriter xml = new StringWriter();
                // GenerateSequenceData writes the XML and returns the blocks whose data must be
                // uploaded as patterns; here blocks[0] is the preamble.
                PatternBlock[] blocks = generator.GenerateSequenceData(xml, sequence, M8000SequenceTypeE.Generator, PatternEncodingE.NoEncoding,
                    JBertSymbolFramePresetE.NoSymbols, m8020a.M8070XmlNamespace, M8000PhyProtocol.None);
                StringBuilder data = new StringBuilder();
                PatternFormatE format;
                // GenerateBlockData fills data, sets format and returns the length in bits, 16,
                // which SetPattern takes next.
                Assert.Equal(16, generator.GenerateBlockData(data, blocks[0], 0, 1, out format));
                m8020a.SetPattern(generator.GenerateBlockFilename(sequence, blocks[0], "M1.DataOut1", PatternEncodingE.NoEncoding), data.ToString(), format, PatternEncodingE.NoEncoding, 16);
                m8020a.SetSequence("VFDataOutSequence", xml.ToString(), "M1.DataOut1");

                // each bit is sent with its mask and squelch bits: 100 for a 1, 000 for a 0
                Assert.Equal("48,#212924000924000", m8020a.QueryString(":DATA:PATT:IDAT? 'current:Preamble_M1.DataOut1',0"));
                string played = m8020a.GetSequence("VFDataOutSequence");
                // The simulator returns the stored sequence with its line breaks removed, so it
                // equals the generated XML once those are stripped.
                Assert.Equal(xml.ToString().Replace("\r", "").Replace("\n", ""), played);
                // The preamble is referenced by its uploaded pattern name, while step 2's PRBS is
                // written inline inside the loop.
                Assert.Contains("<pattern source=\"current:Preamble_M1.DataOut1\" />", played);
                Assert.Contains("<loop>      <!--sequence step 2-->      <block length=\"1024\">        <prbs polynomial=\"2^7-1\" invert=\"false\" />", played);
                // SetSequence also binds the sequence to the channel passed as its last argument.
                Assert.Equal("'M1.DataOut1'", m8020a.QueryString(":DATA:SEQ:BIND? 'VFDataOutSequence'"));

                m8020a.RestartSequence();
                // After these calls, the named sequence's restart query answers 2, the value
                // passed here.
                m8020a.RestartSequence("VFDataOutSequence", 2);
                m8020a.BreakSequence();
                Assert.Equal("", m8020a.QueryString(":DATA:SEQ:REST? 'Analyzer1'"));
                Assert.Equal("2", m8020a.QueryString(":DATA:SEQ:REST? 'VFDataOutSequence'"));
                Assert.Equal("", m8020a.QueryString(":DATA:SEQ:BRE? 'M1.System'"));
            }
            finally
            {
                m8020a.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void AnalyzerSequencesSyncOnTheirLoopBlockAndCarryTheCodingAnd8b10bBlocksHoldSymbolAndControlBytes()
        {
            MacroDescription mask = new MacroDescription { MacroName = "SetM8000Param" };
            mask.Arguments.Add(new MacroArgumentDescription { ArgumentName = "Mask", ArgumentValue = "true" });
            PatternBlock symbols = DataBlock("Symbols", mask, new RawdataDescription("0011111010" + "1010101010"));   // K28.5, D21.5
            PatternSequence sequence = new PatternSequence
            {
                Blocks = new[] { symbols },
                Sequence = new SequenceStep[] { new LoopSequenceStep { LoopType = SequenceStepLoopE.Infinite, SubSequence = new SequenceStep[] { new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 1 } } } },
                AnalyzerBlocksEncoding = PatternEncodingE.Encoding8b10b
            };
            // Analyzer sequences take their channel from ChannelIdentifiers, and that identifier
            // becomes part of each pattern name.
            M8000SequenceGenerator generator = new M8000SequenceGenerator { ChannelIdentifiers = new[] { "M1.DataIn1" }, BlockLengthGranularity = 80 };
            StringWriter xml = new StringWriter();
            // The USB preset and the USB3 Gen1 protocol select the phyProtocol element, the filler
            // and scrambler settings, and the 10-bit symbol width checked below.
            generator.GenerateSequenceData(xml, sequence, M8000SequenceTypeE.Analyzer, PatternEncodingE.Encoding8b10b, JBertSymbolFramePresetE.USB,
                "http://www.keysight.com/schemas/M8000/DataSequence", M8000PhyProtocol.USB3_Gen1);
            string flat = Flat(xml.ToString());
            Assert.Contains("<phyProtocol name=\"USB3 Gen1\" /><codingConfigurations><b8b10 align=\"K28.5\"><fillerPrimitive symbol1=\"K28.1\" symbol2=\"K28.1\" />"
                + "<scrambler polynomial=\"USB/PCIe\"><holdPrimitive symbol1=\"K28.5\" /></scrambler></b8b10></codingConfigurations><symbolWidth>10</symbolWidth>", flat);
            // An analyzer loop block is written as syncAndLoopBlock with word alignment. Its
            // length is the 20 bits of the two symbols, and the default name adds the channel and
            // the encoding.
            Assert.Contains("<syncAndLoopBlock length=\"20\" startWordAlign=\"true\"><pattern source=\"current:DormeDor/Symbols_M1.DataIn1_Encoding8b10b\" />", flat);
            // Updating the coding configuration with the SATAG1 preset swaps in its four filler
            // symbols, and the USB scrambler is dropped.
            string sata = Flat(generator.UpdateSequenceCodingConfiguration(xml.ToString(), JBertSymbolFramePresetE.SATAG1, "http://www.keysight.com/schemas/M8000/DataSequence"));
            Assert.Contains("<codingConfigurations><b8b10 align=\"K28.5\"><fillerPrimitive symbol1=\"K28.5\" symbol2=\"D10.2\" symbol3=\"D10.2\" symbol4=\"D27.3\" />", sata);
            Assert.DoesNotContain("USB/PCIe", sata);

            StringBuilder data = new StringBuilder();
            PatternFormatE format;
            // With 8b10b encoding the returned length counts 10-bit symbols, so the 20 bits give
            // 2, and the data comes out in Hex.
            Assert.Equal(2, generator.GenerateBlockData(data, symbols, 0, 1, out format, PatternEncodingE.Encoding8b10b));
            Assert.Equal("3DA0AD20", data.ToString());
            Assert.Equal(PatternFormatE.Hex, format);
        }

        [Fact]
        public void GeneratorStepsBecomeLoopsTriggersBranchesAndControls()
        {
            // Step 1 asks for sync and a trigger pulse. Step 2 waits for an external trigger
            // inside a three-count loop. Step 3 branches on the LinkUp event and drives a control
            // output.
            PatternSequence sequence = new PatternSequence
            {
                Blocks = new[] { DataBlock("A", new RawdataDescription("11110000")) },
                Sequence = new SequenceStep[] {
                    new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 1, Sync = true, TriggerOut = true },
                    new LoopSequenceStep { LoopType = SequenceStepLoopE.FixedCount, LoopCount = 3, SubSequence = new SequenceStep[] {
                        new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 2, LoopType = SequenceStepLoopE.ExternalTrigger } } },
                    new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 3, LoopType = SequenceStepLoopE.Conditional, BranchCondition = "until LinkUp",
                        BlockControlTarget = SequenceBlockControlTargetE.UserPatternGenOut } }
            };
            // The event's two macro arguments supply the if element's source and event, CtrlInA
            // and high.
            MacroDescription linkUp = new MacroDescription();
            linkUp.Arguments.Add(new MacroArgumentDescription { ArgumentValue = "CtrlInA" });
            linkUp.Arguments.Add(new MacroArgumentDescription { ArgumentValue = "high" });
            sequence.Events.Add(new PatternSequenceEvent { Name = "LinkUp", EventDetail = linkUp });
            // A falling trigger type turns the external-trigger wait into event negativeEdge on
            // SysInA.
            M8000SequenceGenerator generator = new M8000SequenceGenerator { TriggerType = TriggerTypeE.Falling };
            StringWriter xml = new StringWriter();
            generator.GenerateSequenceData(xml, sequence, M8000SequenceTypeE.Generator, PatternEncodingE.NoEncoding, JBertSymbolFramePresetE.NoSymbols,
                "http://www.keysight.com/schemas/M8000/DataSequence", M8000PhyProtocol.None);
            string flat = Flat(xml.ToString());
            Assert.Contains("<block length=\"8\" sync=\"true\"><trigger><pulse /></trigger><pattern source=\"current:DormeDor/A_M1.DataOut1_NoEncoding\" /></block>", flat);
            // The step-level external trigger becomes an inner loop nested in the count-3 loop.
            Assert.Contains("<loop count=\"3\"><!--sequence step 2--><loop><block length=\"8\"><pattern source=\"current:DormeDor/A_M1.DataOut1_NoEncoding\" />"
                + "<if source=\"SysInA\" event=\"negativeEdge\" /></block></loop></loop>", flat);
            // The control sink CtrlOutA comes from step 3's BlockControlTarget of
            // UserPatternGenOut.
            Assert.Contains("<if source=\"CtrlInA\" event=\"high\" /><control sink=\"CtrlOutA\" /></block>", flat);

            // Once the events are cleared, the conditional step's LinkUp condition has no matching
            // event, and an ArgumentException names it.
            sequence.Events.Clear();
            Assert.Contains("Did not specify event LinkUp", Assert.Throws<ArgumentException>(() => generator.GenerateSequenceData(new StringWriter(), sequence,
                M8000SequenceTypeE.Generator, PatternEncodingE.NoEncoding, JBertSymbolFramePresetE.NoSymbols, "ns", M8000PhyProtocol.None)).Message);
            ((PatternSequenceStep)sequence.Sequence[2]).LoopType = SequenceStepLoopE.FixedCount;
            Assert.Contains("branching without Conditional Loop", Assert.Throws<Exception>(() => generator.GenerateSequenceData(new StringWriter(), sequence,
                M8000SequenceTypeE.Generator, PatternEncodingE.NoEncoding, JBertSymbolFramePresetE.NoSymbols, "ns", M8000PhyProtocol.None)).Message);
        }

        [Fact]
        public void CaptureReturnsTheCapturedBitsAndTheCaptureMeasurementLoadsThePatternAsTheAnalyzerSequence()
        {
            // Capture(32, 5) returns 32 bits with a hold-off of 5, which HOLD? reads back. The
            // capture is saved to shared:capture, and PACK? reports 8 bits per byte.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", In + "Capture(32, 5)", "QueryString(\":PLUG:CCAP:ACQ:HOLD? 'M1.DataIn1'\")",
                "QueryString(\":PLUG:CCAP:SAVE? 'M1.DataIn1'\")", "QueryString(\":DATA:PATT:PACK?\")");
            // the block #14U3x~ holds 8 bits a byte: U 0x55, 3 0x33, x 0x78, ~ 0x7E
            Assert.Contains(In + "Capture(32, 5) = 01010101001100110111100001111110", output);
            Assert.Contains("HOLD? 'M1.DataIn1'\") = 5", output);
            Assert.Contains("SAVE? 'M1.DataIn1'\") = 'M1.DataIn1','shared:capture',1", output);
            Assert.Contains("PACK?\") = 8", output);

            ScpiSimulator simulator = Simulated.Start("M8020A");
            M8020A m8020a = Simulated.Connected<M8020A>("M8020A.dll", simulator);
            try
            {
                // An analyzer sequence is loaded first from the driver's dummy sequence;
                // CaptureAndLoadPattern later replaces it under the same name.
                m8020a.SetSequence("VFDataInSequenceM1DataIn1", m8020a.DummySequence, "M1.DataIn1");
                PatternCaptureConfig config = new PatternCaptureConfig { Location = m8020a.GetDataInChannel(0), MeasurementId = "Capture1",
                    Trigger = M8000CaptureModeE.ERR, Slope = M8000PatternCaptureSlopeE.NEG, HoldOff = 100, CaptureDepth = 4096 };
                // The measurement captures with its ERR trigger and saves the result as
                // current:N5990/Capture1Pattern. It then loads a sequence that loops that pattern
                // over the capture depth of 4096.
                Assert.True(new M8000PatternCaptureMeasurement(m8020a, config).CaptureAndLoadPattern());

                // The config's Trigger value becomes the capture acquisition source.
                Assert.Equal("ERR", m8020a.QueryString(":PLUG:CCAP:ACQ:SOUR? 'Capture1'"));
                Assert.Equal("'M1.DataIn1','current:N5990/Capture1Pattern',1", m8020a.QueryString(":PLUG:CCAP:SAVE? 'Capture1'"));
                Assert.Contains("<sequence><syncAndLoopBlock length=\"4096\"><pattern source=\"current:N5990/Capture1Pattern\" /></syncAndLoopBlock></sequence>",
                    m8020a.GetSequence("VFDataInSequenceM1DataIn1"));
                Assert.Throws<VFInstrumentException>(() => m8020a.QueryString(":PLUG:CCAP:DEL? ''"));   // an empty list deletes nothing
                // A hold-off of 2^32 = 4294967296, one past the largest 32-bit unsigned value, is
                // rejected when the measurement is constructed.
                Assert.Throws<ArgumentException>(() => new M8000PatternCaptureMeasurement(m8020a, new PatternCaptureConfig { HoldOff = 1L << 32 }));
            }
            finally
            {
                m8020a.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void HostSetsUpPam4OnTheGeneratorAndTheAnalyzer()
        {
            const string Out = "GetDataOutChannel(0).";
            // Out addresses the first data-out channel. Enabling PAM4 through its Module also
            // switches M1.DataOut2, which the raw line-coding query checks.
            string output = Simulated.RunHost("M8040A", "M8040A.dll", Out + "EnablePam4()", Out + "Pam4Channel.LineCoding.Get()", Out + "Module.EnablePam4()",
                "QueryString(\":DATA:LIN:VAL? 'M1.DataOut2'\")", In + "EnablePam4()", In + "Pam4Channel.LineCoding.Get()", Out + "SetSymbolMapping(CUSTom)",
                Out + "SetCustomMapping(\"00\", \"01\", \"11\", \"10\")", Out + "Pam4Channel.CustomSymbolMapping.Get()", Out + "SetPreCoderState(true)",
                Out + "Pam4OutChannel.PreCoder.Get()", Out + "SetSymbolLevels(0.8, 0.1, 30, 70)", Out + "GetAmplitude()", Out + "GetOffset()",
                Out + "Pam4OutChannel.Symbol1Level.Get()", In + "SetSymbolThresholds(-0.2, 0, 0.2)", In + "Pam4InChannel.LowerThreshold.Get()",
                In + "Pam4InChannel.UpperThreshold.Get()", In + "SetInputCdrState(false)", "QueryString(\":CLOC:SOUR? 'M2.DataIn'\")",
                In + "SetInputCdrState(true)", In + "GetInputCdrState()", In + "ResetErrorCounter()", In + "GetSymbolCountersSinceLastReset()");

            Assert.Contains(Out + "Pam4Channel.LineCoding.Get() = PAM4", output);
            Assert.Contains("'M1.DataOut2'\") = PAM4", output);
            Assert.Contains(In + "Pam4Channel.LineCoding.Get() = PAM4", output);
            Assert.Contains("CustomSymbolMapping.Get() = 00,01,11,10", output);
            Assert.Contains("PreCoder.Get() = True", output);
            // SetSymbolLevels takes amplitude, offset and two symbol levels: 0.8 and 0.1 come back
            // as amplitude and offset, and 30 as symbol level 1.
            Assert.Contains(Out + "GetAmplitude() = 0.8", output);
            Assert.Contains(Out + "GetOffset() = 0.1", output);
            Assert.Contains("Symbol1Level.Get() = 30", output);
            // The three thresholds are lower, middle and upper, so -0.2 and 0.2 come back as the
            // outer two.
            Assert.Contains("LowerThreshold.Get() = -0.2", output);
            Assert.Contains("UpperThreshold.Get() = 0.2", output);
            Assert.Contains("SOUR? 'M2.DataIn'\") = CLK", output);   // the M8046A's CDR is its clock source
            Assert.Contains(In + "GetInputCdrState() = True", output);
            // ResetErrorCounter runs just before this read, so the counters count from that reset.
            Assert.Contains(In + "GetSymbolCountersSinceLastReset() = 26562500000, 56", output);
        }

        [Fact]
        public void CustomPam4MappingNeedsTheCustomModeAndFourDistinctTwoBitSymbols()
        {
            ScpiSimulator simulator = Simulated.Start("M8040A");
            M8040A m8040a = Simulated.Connected<M8040A>("M8040A.dll", simulator);
            try
            {
                IM8000Pam4OutChannel channel = (IM8000Pam4OutChannel)m8040a.GetDataOutChannel(0);
                // With the mapping mode NONE, a custom mapping is refused before any symbol is
                // looked at.
                channel.SetSymbolMapping(M8000SymbolMappingE.NONE);
                Assert.Contains("Custom mapping is not enabled", Assert.Throws<Exception>(() => channel.SetCustomMapping("00", "01", "11", "10")).Message);
                channel.SetSymbolMapping(M8000SymbolMappingE.CUSTom);
                // Each symbol must be exactly two binary digits, and all four symbols must differ.
                Assert.Contains("Invalid custom mapping symbol 2", Assert.Throws<ArgumentException>(() => channel.SetCustomMapping("00", "01", "2", "10")).Message);
                Assert.Contains("Invalid custom mapping symbol 011", Assert.Throws<ArgumentException>(() => channel.SetCustomMapping("00", "011", "11", "10")).Message);
                Assert.Contains("must be distinct", Assert.Throws<ArgumentException>(() => channel.SetCustomMapping("00", "01", "01", "10")).Message);
                // None of the rejected mappings reached the instrument, so it still has no custom
                // mapping to report.
                Assert.Throws<VFInstrumentException>(() => m8040a.QueryString(":DATA:LIN:PAM4:MAPP:CUST? 'M1.DataOut1'"));
                // A reversed mapping is valid and reads back in the same order.
                channel.SetCustomMapping("11", "10", "01", "00");
                Assert.Equal("11,10,01,00", channel.Pam4Channel.CustomSymbolMapping.Get());
            }
            finally
            {
                m8040a.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void HostSetsUpTheAwgModuleForRandomAndTwoToneInterference()
        {
            // Awg addresses channel M3.DataOut1 by identifier; Tone1 and Tone2 are its two
            // sinusoidal interference sources.
            const string Awg = "GetDataOutChannel(\"M3.DataOut1\").", Tone1 = Awg + "SinusoidalInterferenceSource1.", Tone2 = Awg + "SinusoidalInterferenceSource2.";
            // Coupling is enabled on two channels of the same module: DataOut1 reads back ONET and
            // DataOut4 reads back THR.
            string output = Simulated.RunHost("M8040A", "M8040A.dll", "HasAwgModule()", Awg + "EnableChannelCoupling()", Awg + "ChannelCoupling.Get()",
                "GetDataOutChannel(\"M3.DataOut4\").EnableChannelCoupling()", "QueryString(\":SOUR:MEM:CONF:COUP? 'M3.DataOut4'\")",
                Awg + "GetCoupleChannelCandidate().Identifier", "EnableAwgRandomInterference()", Awg + "AwgModule.MemoryConfiguration.Get()",
                Awg + "RandomInterferenceMode.Set(COMM)", Awg + "RandomInterferenceAmplitude.Set(0.05)", Awg + "RandomInterferenceOutputState.Set(true)",
                Awg + "RandomInterferenceAmplitude.Get()", Awg + "RandomInterferenceMode.Get()", "EnableAwgSinusoidalInterference()",
                Tone1 + "UseAsDifferentialModeSource()", Tone1 + "SetAmplitude(0.2)", Tone1 + "SetFrequency(2e8)", Tone1 + "SetOutput(true)",
                Tone2 + "UseAsCommonModeSource()", Tone2 + "SetAmplitude(0.1)", Tone2 + "SetFrequency(2.1e9)", Tone2 + "SetPhase(90)", Tone2 + "SetOutput(true)",
                Tone1 + "GetAmplitude()", Tone1 + "GetMaxAmplitude()", Tone2 + "GetFrequency()", "QueryString(\":SOUR:INT:SIN:TON1? 'M3.DataOut1'\")",
                "QueryString(\":SOUR:INT:SIN:TON2? 'M3.DataOut1'\")", "QueryString(\":SOUR:INT:SIN:STAT2? 'M3.DataOut1'\")",
                Awg + "AwgModule.SystemChannel.DisableAutoUpdate()", Awg + "AwgModule.SystemChannel.Apply()", Awg + "AwgModule.SystemChannel.IsApplyPending()",
                "QueryString(\":SYST:MOD:UPD:AUTO? 'M3.System'\")");

            Assert.Contains("HasAwgModule() = True", output);
            Assert.Contains(Awg + "ChannelCoupling.Get() = ONET", output);
            Assert.Contains("COUP? 'M3.DataOut4'\") = THR", output);
            // DataOut2 is offered as the coupling partner of DataOut1.
            Assert.Contains("GetCoupleChannelCandidate().Identifier = M3.DataOut2", output);
            Assert.Contains("MemoryConfiguration.Get() = INT", output);
            Assert.Contains("RandomInterferenceAmplitude.Get() = 0.05", output);
            Assert.Contains("RandomInterferenceMode.Get() = COMM", output);
            Assert.Contains(Tone1 + "GetAmplitude() = 0.2", output);
            // Tone 1's maximum amplitude reads 0.5, while 0.2 is set.
            Assert.Contains(Tone1 + "GetMaxAmplitude() = 0.5", output);
            Assert.Contains(Tone2 + "GetFrequency() = 2100000000", output);
            // Tone 1, used as a differential-mode source, reads DIFF, and tone 2, used as a
            // common-mode source, reads COMM; tone 2's output state reads 1.
            Assert.Contains("TON1? 'M3.DataOut1'\") = DIFF", output);
            Assert.Contains("TON2? 'M3.DataOut1'\") = COMM", output);
            Assert.Contains("STAT2? 'M3.DataOut1'\") = 1", output);
            // After auto update is disabled, Apply leaves nothing pending, and the module's auto
            // update query reads 0.
            Assert.Contains("IsApplyPending() = False", output);
            Assert.Contains("AUTO? 'M3.System'\") = 0", output);
        }

        [Fact]
        public void HostDrivesTheJBertFacadeOnTheM8041AChannels()
        {
            // Loading VFAgM8000.dll on the M8020A simulator creates the J-BERT facade, whose calls
            // drive the M8041A clock and data channels.
            string output = Simulated.RunHost("M8020A", "VFAgM8000.dll", "SetVoltageAmplitudeAndOffset(CLOCK, 0.4, 0.05)", "GetVoltageAmplitude(CLOCK)",
                "ClkOutChannel.GetOffset()", "SetCoupling(OUTPUT1, AC)", "SetVoltageAmplitudeAndOffset(OUTPUT1, 0.6, 0.1)", "GetVoltageAmplitude(OUTPUT1)",
                "DataOutChannel1.GetOffset()", "SetDeEmphasisValueDB(3.5, OUTPUT1)", "DataOutChannel1.GetDeEmphasisPostCursor(1)",
                "SetDeEmphasisValuePercent(20, OUTPUT1)", "GetDeEmphasisValuePercent(OUTPUT1)", "QueryString(\":OUTP:DEEM:UNIT? 'M1.DataOut1'\")",
                "SetJitterDistributionMode(BOTH)", "EnablePeriodicJitter2(true)", "QueryString(\":SOUR:JITT:HFR:PER2:STAT? 'M1.ClkOut'\")",
                "SetJitterDistributionMode(DATA)", "QueryString(\":SOUR:JITT:HFR:PER2:STAT? 'M1.ClkOut'\")", "QueryString(\":SOUR:JITT:HFR:PER2:STAT? 'M1.DataOut1'\")",
                "EnableSSC(true)", "SetSSCDeviationType(CENTER)", "SetSSCDeviation(0.5)", "QueryString(\":SOUR:SSCL:DEV? 'M1.ClkGen'\")", "GetSSCDeviationType()",
                "SetErrorAdditionChannel(CHANNEL1)", "ErrorAdd()", "QueryString(\":OUTP:EINS:ONCE? 'M1.DataOut1'\")", "AutoAlign(\"00:00:05\")",
                "GetErrorCounters()", "GetSymbolCounters()", "GetCurrentBer()");

            Assert.Contains("Created TelbeRen.DormeDor.Instruments.VFAgM8000JBert", output);
            Assert.Contains("GetVoltageAmplitude(CLOCK) = 0.4", output);
            Assert.Contains("ClkOutChannel.GetOffset() = 0.05", output);
            Assert.Contains("GetVoltageAmplitude(OUTPUT1) = 0.6", output);
            Assert.Contains("DataOutChannel1.GetOffset() = 0.1", output);
            // 3.5 dB of de-emphasis is stored as post-cursor -3.5.
            Assert.Contains("GetDeEmphasisPostCursor(1) = -3.5", output);
            Assert.Contains("GetDeEmphasisValuePercent(OUTPUT1) = 20", output);
            // After setting 20 percent, the percent getter returns 20 while the instrument's unit
            // is still DB, so the facade converts between percent and dB.
            Assert.Contains("UNIT? 'M1.DataOut1'\") = DB", output);
            // With distribution mode BOTH, the second periodic jitter is on at the clock output.
            // Switching to DATA turns it off there and on at the data output.
            Assert.Contains("PER2:STAT? 'M1.ClkOut'\") = 1" + Environment.NewLine + "SetJitterDistributionMode(DATA): done" + Environment.NewLine
                + "QueryString(\":SOUR:JITT:HFR:PER2:STAT? 'M1.ClkOut'\") = 0" + Environment.NewLine + "QueryString(\":SOUR:JITT:HFR:PER2:STAT? 'M1.DataOut1'\") = 1", output);
            Assert.Contains("DEV? 'M1.ClkGen'\") = 1", output);   // a centre spread is set as twice the deviation
            Assert.Contains("GetSSCDeviationType() = CENTER", output);
            // A single error addition leaves an empty reply to the once query.
            Assert.Contains("EINS:ONCE? 'M1.DataOut1'\") = " + Environment.NewLine, output);
            Assert.Contains("AutoAlign(\"00:00:05\") = SUCCESFUL", output);
            Assert.Contains("GetErrorCounters() = 8000000000, 6", output);
            Assert.Contains("GetSymbolCounters() = 800000000, 6", output);
            Assert.Contains("GetCurrentBer() = 5E-10", output);
        }

        [Fact]
        public void FacadeConvertsPercentsAndMapsAlignTypes()
        {
            ScpiSimulator simulator = Simulated.Start("M8020A");
            VFAgM8000JBert jbert = Simulated.Connected<VFAgM8000JBert>("VFAgM8000.dll", simulator);
            try
            {
                // The cast exposes the cursor getters used to check the facade's percent
                // conversions.
                M8041ADataOutChannel dataOut = (M8041ADataOutChannel)jbert.DataOutChannel1;
                jbert.SetDeEmphasis2ValuePercent(30, JBertDeemphasisOutputE.OUTPUT1);
                // De-emphasis 2 of 30 percent becomes post-cursor 2 of 30 - 100 = -70.
                Assert.Equal(-70, dataOut.GetDeEmphasisPostCursor(2));
                jbert.SetPreShootValuePercent(10, JBertDeemphasisOutputE.OUTPUT1);
                // A preshoot of 10 percent becomes pre-cursor 1 of 100 + 10 = 110.
                Assert.Equal(110, dataOut.GetDeEmphasisPreCursor(1));

                // TimeCenter maps to the TCEN align command and VoltageCenter to ACEN. Neither
                // starts the AUTO align, so the AUTO query below raises.
                jbert.StartAlign(AlignType.TimeCenter);
                Assert.Equal("", jbert.QueryString(":INP:ALIG:EYE:TCEN? 'M1.DataIn1'"));
                jbert.StartAlign(AlignType.VoltageCenter);
                Assert.Equal("", jbert.QueryString(":INP:ALIG:EYE:ACEN? 'M1.DataIn1'"));
                Assert.Throws<VFInstrumentException>(() => jbert.QueryString(":INP:ALIG:EYE:AUTO? 'M1.DataIn1'"));
            }
            finally
            {
                jbert.Disconnect();
                simulator.Stop();
            }
        }
    }
}
