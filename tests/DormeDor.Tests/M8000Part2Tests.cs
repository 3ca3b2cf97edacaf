using System;
using System.IO;
using System.Text;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The M8000 jobs of part 2 (analyzer, patterns and sequences, capture, PAM4, AWG modules, the J-BERT facade)
    /// and the rules they rest on.</summary>
    public class M8000Part2Tests
    {
        private const string In = "GetDataInChannel(0).";

        private static T Connected<T>(string plugin, ScpiSimulator simulator) where T : VFAgM8000
        {
            T instrument = (T)TelbeRen.DormeDor.Host.Program.CreateComponent(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin));
            instrument.DoNotConnect = false;
            instrument.Connect(Simulated.Address(simulator), TimeSpan.FromSeconds(5), true, false);
            return instrument;
        }

        private static ScpiSimulator StartWithProfile(string profile)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, profile);
            ScpiSimulator simulator = new ScpiSimulator(path);
            simulator.Start(0);
            return simulator;
        }

        [Fact]
        public void HostDrivesTheAnalyzer()
        {
            string output = Simulated.RunHost("M8020A", "M8020A.dll", In + "SetSyncType(MANual)", In + "SetSyncLossThreshold(0.1)",
                "QueryString(\":DATA:SYNC:TYPE? 'M1.DataIn1'\")", In + "SetInputSamplingEdgeDelay(1e-11)", In + "GetInputSamplingEdgeDelay()",
                In + "SetInputPolarity(INVerted)", In + "ComparatorChannel.InputPolarity.Get()", In + "SetInputSquelchThresholdValue(0.05)",
                In + "SetInputTerminationConfiguration(UNBalanced)", "QueryString(\":INP:TCON? 'M1.DataIn1'\")", In + "SetInputCdrState(true)",
                In + "SetInputCdrLoopOrder(SECond)", In + "CdrCustomizableScpiChannel.CdrLoopOrder.Get()", In + "GetInputCdrPeakingMaximum()",
                In + "SetInputEqualizationPreset(3)", In + "InputEqualizationChannel.InputEqualization.Get()", In + "GetNumberOfInputEqualizationPresets()",
                In + "AutoAlign(\"00:00:05\")", In + "GetBitCountersSinceLastReset()", In + "GetSymbolCountersSinceLastReset()",
                In + "GetInstantaneousBer()", In + "GetInstantaneousSer()");

            Assert.Contains("'M1.DataIn1'\") = MAN", output);
            Assert.Contains(In + "GetInputSamplingEdgeDelay() = 1E-11", output);
            Assert.Contains("InputPolarity.Get() = INVerted", output);
            Assert.Contains(":INP:TCON? 'M1.DataIn1'\") = UNB", output);
            Assert.Contains("CdrLoopOrder.Get() = SECond", output);
            Assert.Contains(In + "GetInputCdrPeakingMaximum() = 3", output);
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
            const string Profile = "*IDN?=Keysight Technologies,M8070B,DE1,7.5.700.8\n*OPT?=(M1-M8041A,G16,C16)\n"
                + ":SYST:INF:IDEN?=(M1.System,M1.ClkGen,M1.DataIn1,M1.DataOut1)\n:STAT:INST:RUN? 'M1.DataIn1'=1\n:STAT:INST:CLOS? 'M1.DataIn1'=0\n"
                + ":SOUR:FREQ? 'M1.ClkGen'=8000000000\n*STB?=0\n*ESR?=0\n:FETCH:IBER? 'M1.DataIn1'=1.0,0,0\n";
            ScpiSimulator running = StartWithProfile(Profile + ":FETCH:BCO? 'M1.DataIn1'=1.0,0,10,10,0,0\n:FETCH:BCO? 'M1.DataIn1'=2.0,0,8000000000,8000000000,0,0\n");
            ScpiSimulator stopped = StartWithProfile(Profile + ":FETCH:BCO? 'M1.DataIn1'=1.0,0,10,10,0,0\n");
            M8020A m8020a = Connected<M8020A>("M8020A.dll", running), idle = Connected<M8020A>("M8020A.dll", stopped);
            try
            {
                DateTime start = DateTime.Now;
                Assert.Equal(M8000AutoAlignStateE.Aborted, m8020a.GetDataInChannel(0).AutoAlign(TimeSpan.FromSeconds(1), null, M8000AlignTypeE.Voltage));
                Assert.True(DateTime.Now - start > TimeSpan.FromSeconds(1));
                Assert.Equal("", m8020a.QueryString(":INP:ALIG:EYE:ABOR? 'M1.DataIn1'"));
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
            Counters symbols = Counters.FromStringArray("2.5,0,100,50,3,1,40,2,0,0,7,45,5,1".Split(','));
            Assert.Equal(150, symbols.CountedBits);
            Assert.Equal(4, symbols.ErroneousBits);
            Assert.Equal(40, symbols.ComparedSymbols);
            Assert.Equal(7, symbols.FillerSymbols);
            Assert.Equal(1, symbols.ErroredFrames);
            Assert.Null(symbols.Blocks);

            Counters blocks = Counters.FromStringArray("2.5,0,100,50,3,1,20,2,0,6,1,5,1".Split(','));
            Assert.Equal(20, blocks.Blocks);
            Assert.Equal(6, blocks.FillerSymbols);
            Assert.Equal(5, blocks.Frames);
            Assert.Null(blocks.ComparedSymbols);

            Counters bitsOnly = Counters.FromStringArray("2.5,0,100,50,3,1".Split(','));
            Assert.Equal(2.5, bitsOnly.TimeStamp);
            Assert.Null(bitsOnly.Frames);

            ErrorRatios symbolRatios = ErrorRatios.FromStringArray("1,0,1E-9,2E-8,0,0,0.5,3E-4".Split(','));
            Assert.Equal(2E-8, symbolRatios.SymbolErrorRatio);
            Assert.Equal(3E-4, symbolRatios.FrameErrorRatio);
            ErrorRatios blockRatios = ErrorRatios.FromStringArray("1,0,1E-9,4E-6,0.25,3E-4".Split(','));
            Assert.Equal(4E-6, blockRatios.BlockErrorRatio);
            Assert.Null(blockRatios.SymbolErrorRatio);
            Assert.Null(ErrorRatios.FromStringArray("1,0,1E-9".Split(',')).FrameErrorRatio);
        }

        /// <summary>A block of raw data for one channel.</summary>
        private static PatternBlock DataBlock(string name, params PatternBlockDescription[] descriptions)
        {
            PatternBlock channel = new PatternBlock { Name = name };
            channel.Descriptions.AddRange(descriptions);
            MultiblockContainerDescription container = new MultiblockContainerDescription();
            container.Channels.Add(channel);
            PatternBlock block = new PatternBlock { Name = name };
            block.Descriptions.Add(container);
            return block;
        }

        private static PatternBlock PrbsBlock(string name, int order, int length)
        {
            PatternBlock block = new PatternBlock { Name = name };
            block.Descriptions.Add(new HardwarePrbsDescription { Order = order, Length = length });
            return block;
        }

        [Fact]
        public void HostCreatesAndDeletesPatternsAndTheGeneratedSequencePlaysOnTheGenerator()
        {
            string output = Simulated.RunHost("M8020A", "M8020A.dll", "SetPattern(\"Pattern1\", \"F0A5C3E1\", Hex, NORZ, 32)",
                "QueryString(\":DATA:PATT:USE? 'Pattern1'\")", "QueryString(\":DATA:PATT:IDAT? 'Pattern1',0\")", "GetPatternLength(\"Pattern1\")",
                "DeletePattern(\"Pattern1\")", "QueryString(\":DATA:PATT:DEL? 'Pattern1'\")");
            Assert.Contains("'Pattern1'\") = 32,NORZ,ON,ON", output);
            Assert.Contains("'Pattern1',0\") = 32,#18F0A5C3E1", output);
            Assert.Contains("GetPatternLength(\"Pattern1\") = 32", output);
            Assert.Contains("QueryString(\":DATA:PATT:DEL? 'Pattern1'\") = " + Environment.NewLine, output);

            PatternSequence sequence = new PatternSequence
            {
                Blocks = new[] { DataBlock("Preamble", new RawdataDescription("1111000011110000")), PrbsBlock("Prbs", 7, 1024) },
                Sequence = new SequenceStep[] { new PatternSequenceStep { BlockIndex = 0, OriginalStepNumber = 1 },
                    new LoopSequenceStep { LoopType = SequenceStepLoopE.Infinite, SubSequence = new SequenceStep[] { new PatternSequenceStep { BlockIndex = 1, OriginalStepNumber = 2 } } } }
            };
            ScpiSimulator simulator = Simulated.Start("M8020A");
            M8020A m8020a = Connected<M8020A>("M8020A.dll", simulator);
            try
            {
                M8000SequenceGenerator generator = new M8000SequenceGenerator { FilenameFormatString = "current:$N_$C" };
                StringWriter xml = new StringWriter();
                PatternBlock[] blocks = generator.GenerateSequenceData(xml, sequence, M8000SequenceTypeE.Generator, PatternEncodingE.NoEncoding,
                    JBertSymbolFramePresetE.NoSymbols, m8020a.M8070XmlNamespace, M8000PhyProtocol.None);
                StringBuilder data = new StringBuilder();
                PatternFormatE format;
                Assert.Equal(16, generator.GenerateBlockData(data, blocks[0], 0, 1, out format));
                m8020a.SetPattern(generator.GenerateBlockFilename(sequence, blocks[0], "M1.DataOut1", PatternEncodingE.NoEncoding), data.ToString(), format, PatternEncodingE.NoEncoding, 16);
                m8020a.SetSequence("VFDataOutSequence", xml.ToString(), "M1.DataOut1");

                // each bit is sent with its mask and squelch bits: 100 for a 1, 000 for a 0
                Assert.Equal("48,#212924000924000", m8020a.QueryString(":DATA:PATT:IDAT? 'current:Preamble_M1.DataOut1',0"));
                string played = m8020a.GetSequence("VFDataOutSequence");
                Assert.Equal(xml.ToString().Replace("\r", "").Replace("\n", ""), played);
                Assert.Contains("<pattern source=\"current:Preamble_M1.DataOut1\" />", played);
                Assert.Contains("<loop>      <!--sequence step 2-->      <block length=\"1024\">        <prbs polynomial=\"2^7-1\" invert=\"false\" />", played);
                Assert.Equal("'M1.DataOut1'", m8020a.QueryString(":DATA:SEQ:BIND? 'VFDataOutSequence'"));

                m8020a.RestartSequence();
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
    }
}
