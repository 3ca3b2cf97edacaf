/*
 * Exercises the eHdmi PHY tester plug-in from end to end: audio-stream generation through the
 * examples program, audio decoding of a capture replayed by a simulated scope, eARC programming of
 * a simulated DSGA, and a round trip of the instrument settings through a file. Most tests drive
 * the plug-in through RunHost. RunHost passes call strings to the host in order, and the tests
 * then assert on the text the host prints for each call. The second class sits in a collection
 * that runs alone. It swaps the process-wide Services.UserInteraction for one that cancels, and it
 * restores the original in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using InstrumentSimulator;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.eHdmiPhyTester;
using TelbeRen.DormeDor.Examples;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The eHdmi PHY tester (001) jobs: the procedure through the host, the scope and the DSGA simulated.</summary>
    public class EHdmiTests
    {
        /// <summary>
        /// The plug-in file name used by every host run and every Simulated.Created call in this
        /// class.
        /// </summary>
        private const string Plugin = "VFeHdmiPhyTester.dll";

        /// <summary>
        /// Reads the simulator profile text named after the model from the profiles folder beside
        /// the test binaries. DecodeCapture appends a capture to it, and the eARC test edits one
        /// entry of it.
        /// </summary>
        private static string Profile(string model)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profiles", model + ".txt"));
        }

        /// <summary>
        /// Runs the host with the plug-in and the given calls, and returns its standard output. The
        /// test fails unless the exit code is 0 and nothing was written to standard error.
        /// </summary>
        private static string RunHost(params string[] calls)
        {
            string output, error;
            Assert.Equal(0, Simulated.Host(out output, out error, Plugin, calls));
            Assert.Equal("", error);
            return output;
        }

        [Fact]
        public void AudioStreamRoundTripGivesEachChannelItsTone()
        {
            StringWriter output = new StringWriter();
            Assert.Equal(0, TelbeRen.DormeDor.Examples.Program.Run(new[] { "audio-stream" }, output, new StringWriter()));

            string text = output.ToString();
            Assert.Contains("2 channels, 48 kHz, 16 bit, 1000 Hz and 500 Hz: 24576 cells per block", text);
            Assert.Contains("decoded 767 sub-frames: F48kHz, S16Bit, Level2_1000ppm, parity OK, preambles OK, channel status bit 0 = 0", text);
            // The expected samples follow a sine whose phase advances 360°·f/48000 per sample,
            // with full scale near 32767. At 1000 Hz the step is 7.5°, so sample 4 sits at 30°,
            // about half scale: 16383.
            Assert.Contains("channel 1: 0, 4277, 8481, 12539, 16383", text);
            Assert.Contains("channel 2: 0, 2143, 4277, 6393, 8481", text);
            Assert.Contains("channel 1 (500 Hz): 0, 2143, 4277, 6393", text);
            Assert.Contains("channel 4 (1500 Hz): 0, 6393, 12539, 18204", text);
            // At 3000 Hz the step is 22.5°, so sample 2 reaches 45°, about 0.707 of full scale:
            // 23170.
            Assert.Contains("channel 6 (3000 Hz): 0, 12539, 23170, 30273", text);
        }

        /// <summary>
        /// Writes a 420000-sample capture, corrupted when asked. It then starts a scope simulator
        /// whose profile is followed by the capture text, and writes a settings file that enables
        /// the scope at that address with the same sample count. Finally it connects and decodes
        /// through the host. The scope is stopped even when a call throws.
        /// </summary>
        private static string DecodeCapture(bool corrupt)
        {
            string capture = Path.GetTempFileName(), settings = Path.GetTempFileName();
            AudioStreamExample.WriteCapture(capture, 420000, corrupt, TextWriter.Null);
            ScpiSimulator scope = Simulated.StartWithProfile(Profile("Infiniium") + File.ReadAllText(capture));
            try
            {
                File.WriteAllText(settings, "<VFAnalyzerInstrumentParameters><UseDso>true</UseDso><DsoAddress>" + Simulated.Address(scope)
                    + "</DsoAddress><AudioNumberOfSamples>420000</AudioNumberOfSamples></VFAnalyzerInstrumentParameters>");
                // The last call queries the scope directly, so the test can check what the
                // analyzer left configured on it.
                return RunHost("Analyzer.LoadSettings(\"" + settings + "\")", "Analyzer.Connect()", "Analyzer.DecodeAudioData()",
                    "Analyzer.AudioTestResult.GetAllNodesString()", "Dso.QueryString(\":FUNCtion1:SUBTract?\")");
            }
            finally
            {
                scope.Stop();
            }
        }

        [Fact]
        public void DecodeAudioDataPassesACleanCaptureAndFailsACorruptedPreamble()
        {
            // each run waits out the analyzer's scope settling times (about 20 s): the two run side by side
            Task<string> clean = Task.Run(() => DecodeCapture(false)), corrupted = Task.Run(() => DecodeCapture(true));
            string output = clean.Result;
            // The node tree prints one line per node, with children indented three spaces under
            // their parent and lines separated by \r\n.
            Assert.Contains("GetAllNodesString() = IEC60958-1: PASS\r\n   4-1 Structure of format: PASS", output);
            Assert.DoesNotContain("Error", output);
            Assert.Contains("SUBTract?\") = CHANnel1,CHANnel2", output);

            output = corrupted.Result;
            Assert.Contains("GetAllNodesString() = IEC60958-1: FAIL", output);
            // The checks are independent: the corrupted preamble fails 4-3, while 4-2 below still
            // passes.
            Assert.Contains("   4-3 Preambles: FAIL\r\n      check preamble occurrence: Error (B Preamble found at 2 illegal position(s)!)", output);
            Assert.Contains("   4-2 Channel Coding: PASS", output);
        }

        /// <summary>
        /// Connects the host's common-mode DSGA to the given simulator with a five-second timeout.
        /// It then runs AnalyzeEarc and returns the output, which includes CheckTxDutResponse's
        /// verdict.
        /// </summary>
        private static string AnalyzeEarc(ScpiSimulator dsga)
        {
            return RunHost("CommonModeDsga.set_DoNotConnect(false)", "CommonModeDsga.Connect(\"" + Simulated.Address(dsga) + "\", \"00:00:05\", true, false)",
                "Analyzer.AnalyzeEarc()", "Analyzer.CheckTxDutResponse()");
        }

        [Fact]
        public void AnalyzeEarcProgramsTheDsgaAndCheckTxDutResponseWantsEveryEvent()
        {
            ScpiSimulator dsga = Simulated.Start("Bit3000");
            VFBit3000 box = new VFBit3000 { DoNotConnect = false };
            try
            {
                Assert.Contains("Analyzer.CheckTxDutResponse() = True", AnalyzeEarc(dsga));

                // A second, separate connection to the same simulator reads back what AnalyzeEarc
                // left programmed there.
                box.Connect(Simulated.Address(dsga), TimeSpan.FromSeconds(5), false, false);
                Assert.Equal("\"ANA0\"", box.QueryString(":EVEN:SOUR? \"EventEarcStop\""));
                Assert.Equal("\"1100110010110011010011001100\"", box.QueryString(":EVEN:PATT? \"EventEarcStop\""));
                // each of the DUT's four status confirmations has its own pattern, so each takes its own branch
                Assert.Equal(4, new[] { "00", "11", "10", "01" }.Select(bits => box.QueryString(":EVEN:PATT? \"EventStatCapChng" + bits + "\"")).Distinct().Count());
                // Every bit of the 50-bit ACK pattern is repeated 20 times, so the expected
                // definition is 1000 characters long.
                string ack = string.Concat("10101010101011001100101100110011001011001011001101".Select(bit => new string(bit, 20)));
                Assert.Equal("0,\"" + ack + "\"", box.QueryString(":SEQ:PATT:DEF? \"patternACK\""));
                string program = Encoding.ASCII.GetString(box.QueryUInt8Array("Program", ":SEQ:PROG?"));
                Assert.StartsWith("comma0: PLAY idle,40", program);
                Assert.Contains("BRAN !8,comma0", program);
                Assert.Contains("BRAN !256,puls10", program);
                Assert.Equal("OpenCurrent", box.QueryString(":GEN1:TERM?"));
            }
            finally
            {
                box.Disconnect();
                dsga.Stop();
            }

            // The same profile with the EventEarcStop value changed from 1 to 0 must turn the
            // verdict to False, since the check wants every event.
            dsga = Simulated.StartWithProfile(Profile("Bit3000").Replace("\"EventEarcStop\"=1", "\"EventEarcStop\"=0"));
            try
            {
                Assert.Contains("Analyzer.CheckTxDutResponse() = False", AnalyzeEarc(dsga));
            }
            finally
            {
                dsga.Stop();
            }
        }

        [Fact]
        public void SaveSettingsAndLoadSettingsRoundTripTheInstrumentParameters()
        {
            // Four parameters of different kinds are set: an address string, a scope channel enum,
            // a double and a sample frequency enum.
            VFeHdmiTester tester = Simulated.Created<VFeHdmiTester>(Plugin);
            VFAnalyzerInstrumentParameters parameters = tester.Analyzer.InstrumentProperties;
            parameters.DsoAddress = "TCPIP0::127.0.0.1::5032::SOCKET";
            parameters.AudioHeacMinusChannel = ScopeSourceE.Channel3;
            parameters.CmAmplitudeTx = 0.2;
            parameters.AudioSampleFrequency = VFSampleFreqeuncyE.F96kHz;
            // The GUID-named folder is not created here, so the save itself has to create it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "settings.xml");
            tester.Analyzer.SaveSettings(file);

            VFeHdmiTester loaded = Simulated.Created<VFeHdmiTester>(Plugin);
            loaded.Analyzer.LoadSettings(file);
            Assert.Equal("TCPIP0::127.0.0.1::5032::SOCKET", loaded.Analyzer.InstrumentProperties.DsoAddress);
            Assert.Equal(ScopeSourceE.Channel3, loaded.Analyzer.InstrumentProperties.AudioHeacMinusChannel);
            Assert.Equal(0.2, loaded.Analyzer.InstrumentProperties.CmAmplitudeTx);
            Assert.Equal(VFSampleFreqeuncyE.F96kHz, loaded.Analyzer.InstrumentProperties.AudioSampleFrequency);

            // only the connection settings: the audio sample frequency stays
            loaded = Simulated.Created<VFeHdmiTester>(Plugin);
            // The second argument limits loading to the connection settings. The channel is
            // loaded, while the frequency keeps the F48kHz that a freshly created tester starts
            // with.
            loaded.Analyzer.LoadSettings(file, true);
            Assert.Equal(ScopeSourceE.Channel3, loaded.Analyzer.InstrumentProperties.AudioHeacMinusChannel);
            Assert.Equal(VFSampleFreqeuncyE.F48kHz, loaded.Analyzer.InstrumentProperties.AudioSampleFrequency);
        }
    }

    /// <summary>
    /// Tests in this collection run one at a time, because they replace the process-wide
    /// Services.UserInteraction.
    /// </summary>
    [CollectionDefinition("UserInteraction", DisableParallelization = true)]
    public class UserInteractionCollection
    {
    }

    /// <summary>The connection dialogs of the eHdmi tester (001); the user's answer is the process's UserInteraction.</summary>
    [Collection("UserInteraction")]
    public class EHdmiConnectionDialogTests
    {
        /// <summary>
        /// Answers every connection dialog with Cancel. It is built on a null writer.
        /// </summary>
        private class CancellingUser : UserInteraction
        {
            public CancellingUser() : base(TextWriter.Null)
            {
            }

            public override ResultE ShowConnectionDialog(VFConnectionSetup connection, string caption, string text,
                bool saveLastUserDecision, string[] buttonTexts, bool cancelVisible)
            {
                return ResultE.Cancel;
            }
        }

        [Fact]
        public void AChangedConnectionIsShownOnceAndCancelStopsTheRun()
        {
            string output, error;
            // The first run uses the host's own user interaction. The same audio dialog is
            // requested twice but printed once, and the PHY dialog is printed as well.
            Assert.Equal(0, Simulated.Host(out output, out error, "VFeHdmiPhyTester.dll", "Analyzer.ShowAudioConnectionDialog()",
                "Analyzer.ShowAudioConnectionDialog()", "Analyzer.ShowAudioPhyConnectionDialog(true)"));
            Assert.Single(Regex.Matches(output, "Connection ARC Protocol Test: "));
            Assert.Contains("with channels 1 and 2 of the scope.", output);
            Assert.Contains("Connection ARC PHY Test: ", output);

            // Saved and restored in finally, so a failing assertion cannot leave later tests with
            // the cancelling user.
            UserInteraction host = Services.UserInteraction;
            Services.UserInteraction = new CancellingUser();
            try
            {
                VFeHdmiTester tester = Simulated.Created<VFeHdmiTester>("VFeHdmiPhyTester.dll");
                VFAutomationCancelException e = Assert.Throws<VFAutomationCancelException>(() => tester.Analyzer.ShowAudioConnectionDialog());
                // A cancelled dialog surfaces as this exception with this message.
                Assert.Equal("Analyze process canceled!", e.Message);
            }
            finally
            {
                Services.UserInteraction = host;
            }
        }
    }
}
