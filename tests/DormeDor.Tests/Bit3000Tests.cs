/*
 * Drives the Bit3000 plug-in against a SCPI simulator started from the Bit3000 profile. Three
 * tests go through Simulated.RunHost, which takes the model, the plug-in file and a list of calls,
 * and returns text with one "call = value" line per call; the assertions look for those lines. Two
 * tests start the simulator themselves, connect a VFBit3000 to it and issue calls. They then read
 * the box's state back with raw SCPI queries, and disconnect before stopping the simulator in a
 * finally block. One test runs the examples program with no box attached.
 */
using System.IO;
using System.Text;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting;
using TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The Bit3000 (021) jobs against the simulator, and the rules they rest on.</summary>
    public class Bit3000Tests
    {
        [Fact]
        public void HostConnectsIdentifiesAndSetsThePll()
        {
            // The bandwidth is written before GetActualPllBandwidth in the call list, and the
            // expected read-back is the 500000 just written.
            string output = Simulated.RunHost("Bit3000", "VFBit3000.dll", "ReadClockModuleProductNumber()", "ReadClockModuleSerial()",
                "SetPllBandwidth(500000)", "GetActualPllBandwidth()", "IsPllLocked()");

            Assert.Contains("Model BIT-3000", output);
            Assert.Contains("ReadClockModuleProductNumber() = BIT-3001B", output);
            Assert.Contains("ReadClockModuleSerial() = DE012345", output);
            Assert.Contains("GetActualPllBandwidth() = 500000", output);
            Assert.Contains("IsPllLocked() = True", output);
        }

        [Fact]
        public void HostRunsTheCalibrationJob()
        {
            // The threshold written through the analyzer object is read back with a raw
            // :CAL:ANA0:THR? query, which ties analyzer 0 to ANA0. The calibration date and
            // temperatures come from the simulator, since nothing here writes them.
            string output = Simulated.RunHost("Bit3000", "VFBit3000.dll", "GetAnalyzer(0).SetRawThreshold(0.1)", "QueryString(\":CAL:ANA0:THR?\")",
                "GetAnalyzer(0).GetCalDate().Year", "GetAnalyzer(0).GetCalDate().DayOfYear", "GetAnalyzer(0).GetCalTemperature()",
                "GetGenerator(0).SetRawOffset(0.05, 0.1, 0.2, 0.3)", "QueryString(\":CAL:GEN0:OFFS?\")", "GetGenerator(0).GetOutputCalTemperature()");

            Assert.Contains("QueryString(\":CAL:ANA0:THR?\") = 0.1", output);
            Assert.Contains("GetAnalyzer(0).GetCalDate().Year = 2024", output);
            Assert.Contains("GetAnalyzer(0).GetCalDate().DayOfYear = 75", output);
            Assert.Contains("GetAnalyzer(0).GetCalTemperature() = 24.8", output);
            // The four offsets come back as one comma-separated list, in the order they were
            // passed.
            Assert.Contains("QueryString(\":CAL:GEN0:OFFS?\") = 0.05,0.1,0.2,0.3", output);
            Assert.Contains("GetGenerator(0).GetOutputCalTemperature() = 25.3", output);
        }

        [Fact]
        public void HostRunsTheDebugAndTestJob()
        {
            // The error counter gets a source, is enabled and is reset before it is read; the
            // expected bit and error counts are what the simulator reports after that reset.
            string output = Simulated.RunHost("Bit3000", "VFBit3000.dll", "SetDebugErrorCounterSource(\"ANA0\")", "EnableDebugErrorCounter(true)",
                "ResetDebugErrorCounter()", "GetDebugErrorCounterBits()", "GetDebugErrorCounterErrors()", "IsMemoryTestSupported()",
                "UsbFileExists()", "WriteToUsbFile(\"calibrated 2024-03-15\")", "ReadFromUsbFile()", "QueryAllHeaders(false).Length", "QueryAllHeaders(false)");

            Assert.Contains("GetDebugErrorCounterBits() = 4000000000", output);
            Assert.Contains("GetDebugErrorCounterErrors() = 3", output);
            Assert.Contains("IsMemoryTestSupported() = True", output);
            Assert.Contains("ReadFromUsbFile() = calibrated 2024-03-15", output);
            // QueryAllHeaders(false) yields six headers, but the assertion lists only four, so
            // Contains matches the start of the joined line.
            Assert.Contains("QueryAllHeaders(false).Length = 6", output);
            Assert.Contains("QueryAllHeaders(false) = *IDN?, *RST, :SYSTem:HELP:HEADers?, :CLOCk", output);
        }

        [Fact]
        public void DsgaTriggerConditionsPatternsAndProgramReachTheBox()
        {
            ScpiSimulator simulator = Simulated.Start("Bit3000");
            VFBit3000 bit3000 = Simulated.Connected<VFBit3000>("VFBit3000.dll", simulator);
            try
            {
                VFBit3000Analyzer analyzer = bit3000.GetAnalyzer(0);
                // The condition is bound to analyzer 0 through its Identifier, with the two-bit
                // pattern 01; the queries below read the source and the pattern back, each in
                // quotes.
                bit3000.SetPatternTriggerCondition("startPulse", analyzer.Identifier, "01");
                // The program lines are joined with CRLF and keep their indentation. The read-back
                // below compares the stored bytes, decoded as ASCII, with this exact string, so
                // any change in line endings or spaces fails it.
                string program = "comma0: PLAY idle,40\r\n        BRAN !8,comma0\r\n        GOTO comma0";
                bit3000.SetDsgaPattern("idle", 0, "0000");
                bit3000.SetDsgaSequence(program);
                // Generator 1's termination is read back as the enum member's name.
                bit3000.GetGenerator(1).SetTerminationMode(TerminationModeE.OpenCurrent);

                Assert.Equal(8u, bit3000.GetTriggerConditionEventMask("startPulse"));
                Assert.Equal("\"ANA0\"", bit3000.QueryString(":EVEN:SOUR? \"startPulse\""));
                Assert.Equal("\"01\"", bit3000.QueryString(":EVEN:PATT? \"startPulse\""));
                Assert.Equal("0,\"0000\"", bit3000.QueryString(":SEQ:PATT:DEF? \"idle\""));
                Assert.Equal(program, Encoding.ASCII.GetString(bit3000.QueryUInt8Array("Program", ":SEQ:PROG?")));
                Assert.Equal("OpenCurrent", bit3000.QueryString(":GEN1:TERM?"));
                // No call in this test defines EventEarcRead; the expected true comes from the
                // connected simulator.
                Assert.True(bit3000.WasTriggerConditionAssertedSinceLastQuery("EventEarcRead"));
            }
            finally
            {
                // Disconnecting first ends the session while the simulator is still listening.
                bit3000.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void FindUsbVisaAddressIsFalseWithNoBoxAttached()
        {
            StringWriter output = new StringWriter(), error = new StringWriter();
            // Program.Run takes the arguments and two writers in place of the console and returns
            // the exit code; with no USB box it still exits 0 and prints only the one result line.
            int exitCode = TelbeRen.DormeDor.Examples.Program.Run(new[] { "bit3000-usb" }, output, error);

            Assert.Equal(0, exitCode);
            Assert.Equal("FindUsbVisaAddress = False", output.ToString().Trim());
        }

        [Fact]
        public void ModuleCommandsUseTheRightModuleIndex()
        {
            ScpiSimulator simulator = Simulated.Start("Bit3000");
            VFBit3000 bit3000 = Simulated.Connected<VFBit3000>("VFBit3000.dll", simulator);
            try
            {
                // All three calls address module 3. The queries below expect the LED mode and the
                // generator delay under index 1 (REL1, GEN1), and the sequencer mapping under
                // index 3; that mapping is what this test pins down.
                bit3000.GetRelay(3).SetModuleLedMode(VFBit3000RelayInternal.LedModeE.FEEDback);
                bit3000.GetRelay(3).MapToSequencer(2, VFBit3000RelayInternal.RelaySequencerModeE.TOGGle);
                bit3000.GetGenerator(3).SetRawModuleDelay(1.5e-9, 2);

                Assert.Equal("FEEDback", bit3000.QueryString(":DEB:REL1:LED:MODE?"));
                Assert.Equal("2,TOGGle", bit3000.QueryString(":DEB:REL3:SEQ?"));
                // The delay 1.5e-9 comes back in the exponent form 1.5E-09, followed by the second
                // argument 2; DumpDelayData is then asked of generator 1.
                Assert.Equal("1.5E-09,2", bit3000.QueryString(":CAL:GEN1:DEL?"));
                Assert.Equal("0,12,25,37", bit3000.GetGenerator(1).DumpDelayData());
            }
            finally
            {
                bit3000.Disconnect();
                simulator.Stop();
            }
        }
    }
}
