/*
 * Feeds four measurement results into a VFMeasurementStatSummary, three "Rise Time" values 1, 2
 * and 3 under test 1 and one "Fall Time" value 4 under test 2, then prints each stats entry the
 * summary gives back. Invariant keeps the printed numbers in culture-independent form, so the
 * decimal separator is always a point.
 */
using System.IO;
using static System.FormattableString;
using Keysight.DigitalTestApps.Framework.Remote;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// measurement-stats: statistics of test-app measurement results by test ID.
    /// </summary>
    public static class MeasurementStatsExample
    {
        public static void Run(TextWriter output)
        {
            VFMeasurementStatSummary summary = new VFMeasurementStatSummary();
            foreach (double value in new[] { 1.0, 2.0, 3.0 })
            {
                summary.AddResult(1, new MeasurementResult { ParameterName = "Rise Time", ActualValue = value });
            }
            summary.AddResult(2, new MeasurementResult { ParameterName = "Fall Time", ActualValue = 4.0 });

            foreach (VFMeasurementStats stats in summary.ResultsAsArrayList)
            {
                output.WriteLine(Invariant($"Test {stats.TestID} {stats.Parameter}: Min {stats.Min}, Max {stats.Max}, Mean {stats.Mean}, Count {stats.Count}"));
            }
        }
    }
}
