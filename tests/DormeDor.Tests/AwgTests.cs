using System;
using System.IO;
using System.Linq;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The M8190A (018), M8195A (019) and M8197A (020) jobs against the simulator, and the rules they rest on.</summary>
    public class AwgTests
    {
        [Fact]
        public void HostRunsTheM8190AJob()
        {
            string output = Simulated.RunHost("M8190A", "VFAgM8190A.dll", "GetChannel(1).SetLevels(0.6, 0.1)", "GetChannel(1).GetAmplitude()",
                "GetChannel(1).GetOffset()", "GetChannel(1).SetOutput(true)", "GetChannel(1).GetOutput()",
                "GetChannel(1).SetSJitterByWaveform(0.2, 100000000, 0.1, 3)", "QueryString(\":TRAC2:DEF?\")", "GetChannel(1).GetFrequency()");

            Assert.Contains("Model M8190A", output);
            Assert.Contains("GetChannel(1).GetAmplitude() = 0.6", output);
            Assert.Contains("GetChannel(1).GetOffset() = 0.1", output);
            Assert.Contains("GetChannel(1).GetOutput() = True", output);
            Assert.Contains("QueryString(\":TRAC2:DEF?\") = 1,1000", output);
            Assert.Contains("GetChannel(1).GetFrequency() = 4000000", output);
        }

        [Fact]
        public void M8190ASequenceTableReachesTheInstrumentWhole()
        {
            ScpiSimulator simulator = Simulated.Start("M8190A");
            VFAgM8190A awg = Simulated.Connected<VFAgM8190A>("VFAgM8190A.dll", simulator);
            try
            {
                DataSequence sequence = new DataSequence
                {
                    BlockNumber = new[] { 1, 2 },
                    SegmLoops = new[] { new DataSequenceLoop { Condition = LoopConditionE.NONE, Count = 3 }, new DataSequenceLoop { Condition = LoopConditionE.PLAY_COUNT } },
                };
                awg.GetChannel(0).SetSequence(sequence);

                string table = awg.QueryString(":STAB1:DATA?");
                Assert.StartsWith("0,#248", table);
                uint[] words = Enumerable.Range(0, 12).Select(i => BitConverter.ToUInt32(table.Substring(6 + 4 * i, 4).Select(c => (byte)c).ToArray(), 0)).ToArray();
                Assert.Equal(new uint[] { 0x11100000, 1, 3, 1, 0, 0xFFFFFFFF, 0x60010000, 1, 1, 2, 0, 0xFFFFFFFF }, words);
                Assert.Equal("STSC", awg.QueryString(":SOUR:FUNC1:MODE?"));
            }
            finally
            {
                awg.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void HostRunsTheM8195AJob()
        {
            string output = Simulated.RunHost("M8195A", "VFAgM8195A.dll", "GetChannelMode()", "GetNumberOfChannels()", "GetChannel(0).SetAmplitude(0.6)",
                "GetChannel(0).GetAmplitude()", "GetChannel(0).SetDelay(1e-10)", "QueryString(\":ARM:SDEL1?\")", "QueryString(\":NON:ARM:SVD1?\")",
                "GetChannel(1).SetSJitterByWaveform(0.2, 100000000, 0.1, 3)", "QueryString(\":TRAC4:DEF?\")");

            Assert.Contains("GetChannelMode() = DUAL", output);
            Assert.Contains("GetNumberOfChannels() = 2", output);
            Assert.Contains("GetChannel(0).GetAmplitude() = 0.6", output);
            Assert.Contains("QueryString(\":ARM:SDEL1?\") = 6", output);
            Assert.Contains("QueryString(\":NON:ARM:SVD1?\") = 0", output);
            Assert.Contains("QueryString(\":TRAC4:DEF?\") = 1,1000", output);
        }

        [Fact]
        public void M8195ADelayIsSplitIntoSamplesAndAFirFraction()
        {
            ScpiSimulator simulator = Simulated.Start("M8195A");
            VFAgM8195A awg = Simulated.Connected<VFAgM8195A>("VFAgM8195A.dll", simulator);
            try
            {
                VFAgM8195AChannel channel = awg.Channels[0];
                channel.SetDelay(1e-10);
                Assert.Equal(32, awg.QueryString(":OUTP1:FILT:HRAT?").Split(',').Length);

                channel.SetFirFilterType(VFAgM8195AFirFilterTypeE.NYQuist);
                channel.SetDelay(1e-10);
                Assert.Equal("6", awg.QueryString(":ARM:SDEL1?"));
                Assert.Equal(0.4 / 64e9, double.Parse(awg.QueryString(":OUTP1:FILT:HRAT:DEL?").TrimEnd('s')), 15);

                channel.SetDelay(-3e-12);
                Assert.Equal("0", awg.QueryString(":ARM:SDEL1?"));
                Assert.Equal(-3e-12, double.Parse(awg.QueryString(":OUTP1:FILT:HRAT:DEL?").TrimEnd('s')), 15);

                Exception tooLong = Assert.Throws<Exception>(() => channel.SetDelay(2e-9));
                Assert.Contains("cannot be set using hardware delaying functionality", tooLong.Message);
            }
            finally
            {
                awg.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void RepeatedSegmentsFillTheGranularity()
        {
            ScpiSimulator simulator = Simulated.Start("M8195A");
            VFAgM8195A awg = Simulated.Connected<VFAgM8195A>("VFAgM8195A.dll", simulator);
            try
            {
                awg.GetChannel(0).SetSegmentRepeated(1, 0, 0, new float[100], 0);

                Assert.Equal("1,6400", awg.QueryString(":TRAC1:DEF?"));
                Assert.StartsWith("1, 6144, #3256", awg.QueryString(":TRAC1:DATA?"));
            }
            finally
            {
                awg.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void HostRunsTheM8197AJob()
        {
            string output = Simulated.RunHost("M8197A", "VFAgM8197A.dll", "SetSlave(\"TCPIP0::localhost::hislip2::INSTR\")", "GetSlaves()",
                "SetFrequency(64000000000.5)", "GetFrequency()", "SetFrequency(60000000000)", "GetFrequency()", "Start()", "Stop()");

            Assert.Contains("GetSlaves() = \"TCPIP0::localhost::hislip1::INSTR\"", output);
            Assert.Contains("SetFrequency(64000000000.5): done" + Environment.NewLine + "GetFrequency() = 64000000000" + Environment.NewLine, output);
            Assert.Contains("SetFrequency(60000000000): done" + Environment.NewLine + "GetFrequency() = 60000000000", output);
            Assert.Contains("Stop(): done", output);
        }
    }
}
