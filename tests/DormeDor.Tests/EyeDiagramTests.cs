/*
 * Runs the eye-diagram example and the VFAgEyeDiagram driver against a SCPI simulator started for
 * model N4903A. Each test starts its own simulator and stops it in a finally block, so a failed
 * assertion does not leave it running.
 */
using System;
using System.IO;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    public class EyeDiagramTests
    {
        [Fact]
        public void ExampleRunsOneEyeMeasurementOnTheSimulator()
        {
            ScpiSimulator simulator = Simulated.Start("N4903A");
            try
            {
                StringWriter output = new StringWriter(), error = new StringWriter();
                // The example runs in-process with its own writers, so its console output and
                // errors can be asserted. Its arguments are the example name and the simulator's
                // address.
                int exitCode = TelbeRen.DormeDor.Examples.Program.Run(new[] { "eye-diagram", Simulated.Address(simulator) }, output, error);

                Assert.Equal("", error.ToString());
                Assert.Equal(0, exitCode);
                Assert.Contains("Progress 1", output.ToString());
                // The same eye height of 0.312 is expected from the driver in the next test.
                Assert.Contains("Eye height 0.312, eye width 7.1E-11, jitter p-p 2.9E-11", output.ToString());
            }
            finally
            {
                simulator.Stop();
            }
        }

        [Fact]
        public void AnEntryInTheMeasurementErrorQueueThrowsAndSettingsReadBack()
        {
            ScpiSimulator simulator = Simulated.Start("N4903A");
            // DoNotConnect is set to false so that Connect opens a real session to the simulator.
            VFVisaInstrument jbert = new VFVisaInstrument("J-BERT") { DoNotConnect = false };
            try
            {
                jbert.Connect(Simulated.Address(simulator), TimeSpan.FromSeconds(5), true, false);
                VFAgEyeDiagram eye = new VFAgEyeDiagram(jbert, 1);
                eye.SetTransitionTimeStateTo8020(false);
                Assert.False(eye.GetTransitionTimeState8020());

                // The next read of the measurement error queue returns this one entry. The first
                // GetEyeHeight throws with its text, and the second returns 0.312, so one read
                // consumes the entry.
                simulator.AddError("MEAS:SYST:ERR?", "-200,\"Measurement not running\"");
                ApplicationException e = Assert.Throws<ApplicationException>(() => eye.GetEyeHeight());
                Assert.Contains("-200,\"Measurement not running\"", e.Message);
                Assert.Equal(0.312, eye.GetEyeHeight());
            }
            finally
            {
                // The driver is disconnected before the simulator it talks to is stopped.
                jbert.Disconnect();
                simulator.Stop();
            }
        }
    }
}
