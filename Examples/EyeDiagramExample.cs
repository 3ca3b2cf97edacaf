/*
 * Connects a generic VISA instrument to a J-BERT and runs one eye-diagram measurement on it.
 * Progress is polled until the measurement is complete, then eye height, eye width, peak-to-peak
 * jitter and the full result list are printed. The instrument is always disconnected.
 */
using System;
using System.IO;
using System.Threading;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// eye-diagram &lt;address&gt;: runs one eye-diagram measurement of an N4903A J-BERT and prints its results.
    /// </summary>
    public static class EyeDiagramExample
    {
        public static void Run(string address, TextWriter output)
        {
            // A plain VisaInstrument named "J-BERT" serves as the connection the eye-diagram
            // object sends through.
            VFVisaInstrument jbert = new VFVisaInstrument("J-BERT") { DoNotConnect = false };
            jbert.Connect(address, TimeSpan.FromSeconds(5), true, false);
            try
            {
                IVFAgEyeDiagram eye = new VFAgEyeDiagram(jbert, 1);
                eye.SetThresholdBer(1e-12);
                eye.SetTransitionTimeStateTo8020(true);
                eye.StartMeasurement();
                double progress;
                // Polled every 500 ms; the loop ends once progress reads 1 or more, and that last
                // value is printed.
                while ((progress = eye.GetMeasurementProgress()) < 1)
                {
                    Thread.Sleep(500);
                }
                output.WriteLine("Progress " + progress);
                output.WriteLine("Eye height " + eye.GetEyeHeight() + ", eye width " + eye.GetEyeWidth() + ", jitter p-p " + eye.GetJitterPeakPeak());
                output.WriteLine("All results: " + eye.GetResultList());
            }
            finally
            {
                // Runs even when the measurement throws, so the session is closed.
                jbert.Disconnect();
            }
        }
    }
}
