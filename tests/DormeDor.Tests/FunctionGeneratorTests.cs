/*
 * Drives the 33250A driver and the 81150A channel and pattern-generator drivers through the host.
 * Each call is given as text and run in order, and each test checks the "call = result" lines in
 * the host output.
 */
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The 33250A (015) and 81150A (012) jobs through DormeDorHost against the simulator.</summary>
    public class FunctionGeneratorTests
    {
        [Fact]
        public void HostRunsThe33250AJob()
        {
            // Setters are each followed by their getter, so a value that does not round-trip shows
            // up in the output. Burst mode and FM state are checked with raw SCPI queries instead.
            string output = Simulated.RunHost("33250A", "VFVisaInstrument.dll", "SetFunction(Square)", "GetFunction()", "SetFrequency(2000000)",
                "GetFrequency()", "SetAmplitude(0.001)", "GetAmplitude()", "SetOffset(0.25)", "GetOffset()", "SetBurstMode(GATed)",
                "EnableBurstState(true)", "EnableFm(true)", "SetFmDeviation(500)", "QueryString(\"BURS:MODE?\")", "QueryString(\"FM:STAT?\")");

            Assert.Contains("Model 33250A", output);
            Assert.Contains("GetFunction() = Square", output);
            Assert.Contains("GetFrequency() = 2000000", output);
            // The amplitude is expected to read back as 0.01, not the 0.001 that was set.
            Assert.Contains("GetAmplitude() = 0.01", output);
            Assert.Contains("GetOffset() = 0.25", output);
            // The burst mode reads back in the same mixed case as the argument given to
            // SetBurstMode.
            Assert.Contains("QueryString(\"BURS:MODE?\") = GATed", output);
            Assert.Contains("QueryString(\"FM:STAT?\") = 1", output);
        }

        [Fact]
        public void HostRunsThe81150AJobPerChannelAndPattern()
        {
            // Calls go through GetChannel(index). Setting trailing-edge auto mode on GetChannel(0)
            // and reading ":PULS:TRAN1:TRA:AUTO?" back as ON ties index 0 to the TRAN1 command.
            string output = Simulated.RunHost("81150A", "VFAg81150A.dll", "GetChannel(0).SetFunction(Square)", "GetChannel(0).GetFunction()",
                "GetChannel(1).SetFrequency(10000000)", "GetChannel(1).GetFrequency()", "GetChannel(1).SetLevels(1.5, -0.5)",
                "GetChannel(1).GetAmplitude()", "GetChannel(1).GetOffset()", "GetChannel(0).SetTrailingEdgeAutoMode(ON)",
                "QueryString(\":PULS:TRAN1:TRA:AUTO?\")", "GetChannel(0).PatternGenerator.SetBitShapeMode(User)",
                "GetChannel(0).PatternGenerator.GetBitShapeMode()", "GetChannel(0).PatternGenerator.SetUpdateMode(Once)",
                "GetChannel(0).PatternGenerator.GetUpdateMode()");

            Assert.Contains("GetChannel(0).GetFunction() = Square", output);
            Assert.Contains("GetChannel(1).GetFrequency() = 10000000", output);
            // The two SetLevels arguments, 1.5 and -0.5, are expected back unchanged as amplitude
            // and offset.
            Assert.Contains("GetChannel(1).GetAmplitude() = 1.5", output);
            Assert.Contains("GetChannel(1).GetOffset() = -0.5", output);
            Assert.Contains("QueryString(\":PULS:TRAN1:TRA:AUTO?\") = ON", output);
            Assert.Contains("GetBitShapeMode() = User", output);
            Assert.Contains("GetUpdateMode() = Once", output);
        }
    }
}
