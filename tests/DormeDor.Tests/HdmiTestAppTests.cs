/*
 * Tests the VFKsN5399 driver against an in-process TestApplication. The app is started with 0 and
 * reached on the local address at its reported Port. Calls go through the host plugin, through the
 * examples program, or straight to the driver. The tests cover the check of the application name,
 * culture-independent typed config values, the linking and visibility of InfiniiSim channel
 * settings, and measurement statistics. Each test stops the app in a finally block.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using KeysightTestApp;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    public class HdmiTestAppTests
    {
        private const string Plugin = "VFKsN5399.dll";

        /// <summary>
        /// Starts the app, runs the host with "--address" placed before the given calls, and stops
        /// the app even if the host throws.
        /// </summary>
        private static int RunHost(TestApplication app, out string output, out string error, params string[] calls)
        {
            app.Start(0);
            try
            {
                return Simulated.Host(out output, out error, Plugin, new[] { "--address", "127.0.0.1:" + app.Port }.Concat(calls).ToArray());
            }
            finally
            {
                app.Stop();
            }
        }

        /// <summary>
        /// Runs one example in-process. It asserts exit code 0 and empty error output, and returns
        /// the example's output.
        /// </summary>
        private static string RunExample(params string[] args)
        {
            StringWriter output = new StringWriter(), error = new StringWriter();
            Assert.Equal(0, TelbeRen.DormeDor.Examples.Program.Run(args, output, error));
            Assert.Equal("", error.ToString());
            return output.ToString();
        }

        [Fact]
        public void HostCreatesVFKsN5399AndConnectsToTheHdmiTestApp()
        {
            TestApplication app = new TestApplication("HDMI Test");
            string output, error;
            Assert.Equal(0, RunHost(app, out output, out error, "SupportedRevisions", "IsRemoteTesterAvailable"));

            Assert.Contains("Created TelbeRen.DormeDor.Instruments.VFKsN5399: D9021HDMC", output);
            Assert.Contains("Model D9021HDMC, Company Keysight Technologies", output);
            Assert.Contains("SupportedRevisions = 2.37.9.0", output);
            Assert.Contains("IsRemoteTesterAvailable = True", output);
            // The app is expected to record the full name the driver used to launch it.
            Assert.Equal("D9021HDMC HDMI Test App", app.LaunchedAs);
        }

        [Fact]
        public void AnAppReportingAnotherNameIsRefused()
        {
            string output, error;
            // An app that reports another name makes the host exit with 1. The error names both
            // applications, and none of the requested calls is run.
            Assert.Equal(1, RunHost(new TestApplication("DisplayPort Test"), out output, out error, "IsRemoteTesterAvailable"));

            Assert.Contains("Error: The application at 127.0.0.1:", error);
            Assert.Contains("is 'DisplayPort Test', not 'HDMI Test'", error);
            Assert.DoesNotContain("IsRemoteTesterAvailable", output);
        }

        [Fact]
        public void TypedConfigWrappersSendInvariantStringsReadBackParsedAndStayOfflineWhenDoNotConnect()
        {
            TestApplication app = new TestApplication("HDMI Test");
            app.Start(0);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes decimals with a comma. The expected "1.0" and "1.5" strings
            // show that values are sent in invariant form even so. The old culture is restored in
            // finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string output = RunExample("dvd-config", "127.0.0.1:" + app.Port);

                Assert.Contains("ConfigBoolean: Set(True) sent \"1.0\", Get() = True", output);
                Assert.Contains("ConfigBoolean: Set(False) sent \"0.0\", Get() = False", output);
                Assert.Contains("ConfigDouble: Set(1.5) sent \"1.5\", Get() = 1.5", output);
                Assert.Contains("ConfigEnum: Set(Ports_3_4) sent \"Ports_3_4\", Get() = Ports_3_4", output);
                Assert.Contains("Offline: Get() = False, 0.25, Differential", output);
                // two reads per online line (the example's own and Get()), none offline
                Assert.Equal(8, app.Requests.Count(r => r.StartsWith("GETCONFIG")));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                app.Stop();
            }
        }

        [Fact]
        public void FourPortCopiesToTheLinkedChannelOffHidesAndSetupSendsChannelNPlus1()
        {
            TestApplication app = new TestApplication("HDMI Test");
            string output, error;
            // Settings are made on index 0 and read back on index 2. In 4-port mode the state and
            // time span copy to index 2, and index 1 hides its time span but keeps its state
            // visible. Setup on index 2 sends a single record keyed 3, the index plus one.
            Assert.Equal(0, RunHost(app, out output, out error,
                "GetInfiniiSimChannelSettings(0).State.set_Value(_4_Port)", "GetInfiniiSimChannelSettings(0).MaxTimeSpan.set_Value(2E-08)",
                "GetInfiniiSimChannelSettings(2).State.Value", "GetInfiniiSimChannelSettings(2).MaxTimeSpan.Value",
                "GetInfiniiSimChannelSettings(2).MaxTimeSpan.AccessRights.Visible", "GetInfiniiSimChannelSettings(1).MaxTimeSpan.AccessRights.Visible",
                "GetInfiniiSimChannelSettings(1).State.AccessRights.Visible", "GetInfiniiSimChannelSettings(2).Setup()"));

            Assert.Contains("GetInfiniiSimChannelSettings(2).State.Value = _4_Port", output);
            Assert.Contains("GetInfiniiSimChannelSettings(2).MaxTimeSpan.Value = 2E-08", output);
            Assert.Contains("GetInfiniiSimChannelSettings(2).MaxTimeSpan.AccessRights.Visible = True", output);
            Assert.Contains("GetInfiniiSimChannelSettings(1).MaxTimeSpan.AccessRights.Visible = False", output);
            Assert.Contains("GetInfiniiSimChannelSettings(1).State.AccessRights.Visible = True", output);
            Assert.Equal(new[] { 3 }, app.InfiniiSimSettings.Keys);
            // In plain 4-port mode the record carries an empty port extraction and bandwidth limit
            // False with Bandwidth 0.
            Assert.StartsWith("State=_4_Port, PortExtraction=, BandwidthLimitEnabled=False, Bandwidth=0, Span=2E-08,", app.InfiniiSimSettings[3]);
        }

        [Fact]
        public void FourPortOneChannelShowsAndSendsThePortExtractionAndTheBandwidthOnlyWhenEnabled()
        {
            TestApplication app = new TestApplication("HDMI Test");
            app.Start(0);
            // The driver is not connected at first. Setup then sends nothing, as the empty
            // settings check shows. Setting index 2 leaves index 0 Off.
            VFKsN5399 driver = new VFKsN5399 { DoNotConnect = false };
            try
            {
                InfiniiSimChannelSettings channel3 = driver.GetInfiniiSimChannelSettings(2);
                channel3.State.Value = InfiniiSimChannelSettings.StateE._4_Port_1_Channel;
                // The 4-port 1-channel state shows the port extraction but hides the bandwidth
                // limit until the limit is enabled.
                Assert.True(channel3.PortExtraction.AccessRights.Visible);
                Assert.False(channel3.BandwidthLimit.AccessRights.Visible);
                Assert.Equal(InfiniiSimChannelSettings.StateE.Off, driver.GetInfiniiSimChannelSettings(0).State.Value);
                channel3.Setup();
                Assert.Empty(app.InfiniiSimSettings);

                driver.Connect("127.0.0.1:" + app.Port, System.TimeSpan.FromSeconds(5), true, false);
                channel3.PortExtraction.Value = InfiniiSimChannelSettings.PortExtractionE.Ports_1_4;
                channel3.BandwidthLimitEnabled.Value = true;
                Assert.True(channel3.BandwidthLimit.AccessRights.Visible);
                channel3.Setup();
                // Once connected, Setup sends the port extraction and the enabled bandwidth limit
                // with Bandwidth=12000000000.
                Assert.StartsWith("State=_4_Port_1_Channel, PortExtraction=Ports_1_4, BandwidthLimitEnabled=True, Bandwidth=12000000000,",
                    app.InfiniiSimSettings[3]);
            }
            finally
            {
                driver.Disconnect();
                app.Stop();
            }
        }

        [Fact]
        public void MeasurementStatisticsByTestId()
        {
            // This example runs without an app address. Test 1 has three values, giving min 1, max
            // 3 and mean 2; test 2 has one value, 4.
            string output = RunExample("measurement-stats");

            Assert.Contains("Test 1 Rise Time: Min 1, Max 3, Mean 2, Count 3", output);
            Assert.Contains("Test 2 Fall Time: Min 4, Max 4, Mean 4, Count 1", output);
        }
    }
}
