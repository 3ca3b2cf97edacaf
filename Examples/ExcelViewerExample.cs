/*
 * Lays out a table with three columns (frequency, level, verdict) and one graph plotting level
 * over frequency, then attaches a viewer from the factory. Five measured rows are then added one
 * by one. Each level is judged against 0.5 V and coloured green or red. The viewer saves to the
 * given path and is closed. Critical log messages raised meanwhile are collected. A missing or
 * stale file becomes an IOException carrying the first of those messages. RunInfo only reports
 * whether Excel can be started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.ExcelGraphTableViewer;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// excel-live &lt;out.xlsx&gt;: a level sweep shown live in the Excel viewer (009), as a test procedure does it:
    /// the table's columns and graph are set, the viewer is attached, then each row is added as it is measured, with
    /// its verdict green (pass) or red (fail); the workbook is saved and the viewer closed.
    /// excel-info: whether Excel is there to be started (ExcelAppInfo).
    /// </summary>
    public static class ExcelViewerExample
    {
        public static void RunLive(string file, TextWriter output)
        {
            // The created component is cast to the viewer factory; a component of another type
            // fails here with an InvalidCastException.
            IVFGraphTableViewerFactory factory = (IVFGraphTableViewerFactory)new VFInstanceCreator().CreateInstance();
            VFGraphTableViewerFactoryManager factoryManager = new VFGraphTableViewerFactoryManager(factory);
            IVFGraphTableViewer viewer = factoryManager.CreateViewer();

            VFTableData table = new VFTableData("Level sweep", true, true) { Title = "Level sweep", SubTitle = "Level over frequency" };
            table.AddParameter("Generator", "33250A");
            // The column exponents match the axis exponents set below: 6 for Hz, -3 for V.
            VFColumnData frequency = new VFColumnData("Frequency", UnitType.Hz) { Exponent = 6, DisplayedPrecision = 0 };
            VFColumnData level = new VFColumnData("Level", UnitType.V) { Exponent = -3, DisplayedPrecision = 1 };
            table.AddColumn(frequency);
            table.AddColumn(level);
            table.AddColumn(new VFColumnData("Verdict", false));
            VFGraphData graph = new VFGraphData("Graph");
            table.AddGraph(graph);
            graph.SetXAxis(Axis("Frequency", UnitType.Hz, 6, 100e6, 500e6));
            graph.SetY1Axis(Axis("Level", UnitType.V, -3, 0.0, 0.5));
            VFPlotData plot = new VFPlotData("Level");
            // The plot refers to the columns only by the ColumnID of the column objects added
            // above.
            plot.SetXColumn(frequency.ColumnID);
            plot.SetYColumn(level.ColumnID);
            graph.AddPlotOnY1Axis(plot);

            IVFGraphTableView view;
            // The viewer is attached only after the columns and graph are complete; the rows
            // follow afterwards.
            table.AttachViewer(viewer, false, out view);
            double[] levels = { 0.2512, 0.3104, 0.4890, 0.5630, 0.4105 };
            for (int i = 0; i < levels.Length; i++)
            {
                // With a 0.5 V limit only the fourth level, 0.5630 V at 400 MHz, fails.
                bool pass = levels[i] <= 0.5;
                table.AddEntry("Frequency", new VFValue((i + 1) * 100e6, UnitType.Hz));
                table.AddEntry("Level", new VFValue(levels[i], UnitType.V));
                // The colour is given as RGB: pass uses (0, 176, 80), green; fail uses (255, 0,
                // 0), red.
                table.AddEntry("Verdict", pass ? "pass" : "fail", pass ? 0 : 255, pass ? 176 : 0, pass ? 80 : 0);
                // Prints the frequency in MHz and the level times 1000, in millivolts.
                output.WriteLine("Row " + (i + 1) + ": " + (i + 1) * 100 + " MHz, " + levels[i] * 1000 + " mV, " + (pass ? "pass" : "fail"));
            }
            string path = Path.GetFullPath(file);
            List<string> reported = new List<string>();
            Action<string> report = reported.Add;
            // Critical log messages raised during save and close are collected so a failure can be
            // reported with its cause.
            VFLogger.Instance.CriticalLogged += report;
            // A file counts as saved only if its last write is not earlier than this moment, so a
            // file left from an earlier run is not taken as success.
            DateTime start = DateTime.Now;
            viewer.SaveTo(path);
            viewer.Close();
            factoryManager.Close();
            // Unsubscribed right after closing, so later critical logs are not collected.
            VFLogger.Instance.CriticalLogged -= report;
            if (!File.Exists(path) || File.GetLastWriteTime(path) < start)
            {
                // Uses the first collected message, or a plain text when nothing was logged.
                throw new IOException(reported.FirstOrDefault() ?? "Nothing was saved to " + path);
            }
            output.WriteLine("Saved " + path);
        }

        /// <summary>
        /// Sets Start and MinStart to the same value, and End and MaxEnd likewise, so the axis
        /// opens at its full range.
        /// </summary>
        private static VFAxisData Axis(string name, UnitType unit, int exponent, double start, double end)
        {
            VFAxisData axis = new VFAxisData(name, unit) { Exponent = exponent };
            axis.Start = axis.MinStart = new VFValue(start, unit);
            axis.End = axis.MaxEnd = new VFValue(end, unit);
            return axis;
        }

        public static void RunInfo(TextWriter output)
        {
            output.WriteLine("ExcelAppInfo.IsExcelAvailable() = " + ExcelAppInfo.IsExcelAvailable());
        }
    }
}
