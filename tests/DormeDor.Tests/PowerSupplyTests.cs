/*
 * Runs the power-supply plug-in against a simulated instrument. The host command line runs the
 * normal job and a job against an address where nothing answers. The plug-in object is used
 * directly for the instrument error queue and for the offline mode.
 */
using System;
using System.Globalization;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    public class PowerSupplyTests
    {
        private const string Plugin = "VF.HWI.AgE363xA.dll";

        [Fact]
        public void HostRunsTheE363xAJobOnTheSimulator()
        {
            // on a PC with a decimal comma the numbers still reach the instrument with a point
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Switched before the host runs and restored in finally before any assert, so a
            // failing run cannot leave later tests under the de-DE culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string output;
            try
            {
                output = Simulated.RunHost("E363xA", Plugin,
                    "GetNumberOfChannels()", "GetChannel(1).SetVoltage(3.3)", "GetChannel(1).GetVoltage()",
                    "GetChannel(1).SetCurrentLimit(0.5)", "GetChannel(1).GetCurrentLimit()", "GetChannel(1).GetMaxVoltage()",
                    "SetState(true)", "GetChannel(2)");
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Contains("Model E3631A, Company Keysight Technologies", output);
            Assert.Contains("GetNumberOfChannels() = 1", output);
            Assert.Contains("GetChannel(1).GetVoltage() = 3.3", output);
            Assert.Contains("GetChannel(1).GetCurrentLimit() = 0.5", output);
            // The output was produced under de-DE, yet 3.3, 0.5 and 6.18 all show a decimal point.
            Assert.Contains("GetChannel(1).GetMaxVoltage() = 6.18", output);
            // The supply reports one channel, so channel 2 gives null, which the host prints as
            // null.
            Assert.Contains("GetChannel(2) = null", output);
        }

        [Fact]
        public void HostFailsReadablyWhenTheInstrumentIsNotThere()
        {
            ScpiSimulator simulator = Simulated.Start("E363xA");
            // Stopping at once keeps a port number that nothing listens on, so opening the address
            // must fail.
            simulator.Stop();

            string output, error;
            int exitCode = Simulated.Host(out output, out error, Plugin, "--address", Simulated.Address(simulator), "GetChannel(1).GetVoltage()");

            Assert.NotEqual(0, exitCode);
            Assert.StartsWith("Error: Cannot open " + Simulated.Address(simulator), error);
        }

        [Fact]
        public void AnErrorInTheInstrumentQueueRaisesAndIsCleared()
        {
            ScpiSimulator simulator = Simulated.Start("E363xA");
            VFAgE363xA supply = new VFAgE363xA();
            try
            {
                supply.Connect(Simulated.Address(simulator), TimeSpan.FromSeconds(5), true, false);
                // Two errors are queued before the command; the exception message names the
                // command as sent, VOLTage 40, and joins both entries with "; ".
                simulator.AddError("-222,\"Data out of range\"");
                simulator.AddError("-221,\"Settings conflict\"");

                VFInstrumentException e = Assert.Throws<VFInstrumentException>(() => supply.GetChannel(1).SetVoltage(40));
                Assert.Contains("'VOLTage 40' gave -222,\"Data out of range\"; -221,\"Settings conflict\"", e.Message);

                // The failed call cleared the queue, so the next setter succeeds and its value
                // reads back.
                supply.GetChannel(1).SetVoltage(1.5);
                Assert.Equal(1.5, supply.GetChannel(1).GetVoltage());
            }
            finally
            {
                supply.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void OfflineInstrumentSendsNothing()
        {
            ScpiSimulator simulator = Simulated.Start("E363xA");
            simulator.Stop();
            VFAgE363xA supply = new VFAgE363xA();
            supply.DoNotConnect = true;

            // With DoNotConnect set, Connect raises no error although the simulator is stopped;
            // the setter has no effect, the getter returns 0, and the address is still recorded.
            supply.Connect(Simulated.Address(simulator), TimeSpan.FromSeconds(5), true, true);
            supply.GetChannel(1).SetVoltage(3.3);

            Assert.False(supply.Connected);
            Assert.Equal(0, supply.GetChannel(1).GetVoltage());
            Assert.Equal(Simulated.Address(simulator), supply.Address);
        }
    }
}
