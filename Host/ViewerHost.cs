/*
 * Runs a graph-table viewer plug-in from its command-line options. Run parses the options, turns
 * each CSV file into a table with ReadTable, attaches each table to one viewer, then asks the
 * viewer to show and save and waits for the viewer's command list to drain. While the viewer
 * works, critical log messages are gathered through a handler on VFLogger.Instance. The first of
 * them becomes the message of the exception thrown when the viewer's thread stops or nothing was
 * saved. ReadTable decides per column whether it holds numbers, scales those numbers by the unit
 * in the header, and builds one graph whose x is the first column, with Axis and Decimals as
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Host
{
    /// <summary>
    /// The host's part for a graph-table viewer plug-in: wraps the plug-in's factory in a factory manager, creates a
    /// viewer, one view per table (each filled from a CSV file), then shows, saves and closes the viewer.
    /// DormeDorHost.exe &lt;viewer.dll&gt; --table &lt;file.csv&gt; [--table ...] [--save &lt;output&gt;] [--show]
    /// </summary>
    public static class ViewerHost
    {
        private static readonly Color[] s_plotColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal };

        public static int Run(IVFComponentClass component, List<string> options, TextWriter output)
        {
            // A component that is not a factory gives null here; a null component makes the
            // GetType call below throw a NullReferenceException instead.
            IVFGraphTableViewerFactory factory = component as IVFGraphTableViewerFactory;
            if (factory == null)
            {
                throw new InvalidOperationException(component.GetType().Name + " is not a graph table viewer factory");
            }
            List<string> tableFiles = new List<string>();
            string saveTo = null;
            bool show = false;
            for (int i = 0; i < options.Count; i++)
            {
                // An option that takes a value consumes the next argument through ++i. A --table
                // or --save given as the last argument has no value, so it falls through to the
                // unknown-option error: ["--table"] fails with "Unknown option '--table'".
                if (options[i] == "--table" && i + 1 < options.Count)
                {
                    tableFiles.Add(options[++i]);
                }
                else if (options[i] == "--save" && i + 1 < options.Count)
                {
                    // Made absolute here so that Path.GetDirectoryName after the run yields a real
                    // folder. A bare "out" would otherwise give an empty directory name.
                    saveTo = Path.GetFullPath(options[++i]);
                }
                else if (options[i] == "--show")
                {
                    show = true;
                }
                else
                {
                    throw new ArgumentException("Unknown option '" + options[i] + "'");
                }
            }

            VFGraphTableViewerFactoryManager factoryManager = new VFGraphTableViewerFactoryManager(factory);
            // The cast throws InvalidCastException for a viewer of another type; a null viewer
            // passes the cast and is caught by the check below.
            VFGraphTableViewerManager viewer = (VFGraphTableViewerManager)factoryManager.CreateViewer();
            if (viewer == null)
            {
                throw new InvalidOperationException("The factory created no viewer");
            }
            // Files in the save folder written before this moment are not counted as output of
            // this run.
            DateTime start = DateTime.Now;
            List<string> reported = new List<string>();
            // The collected messages are read after the finally block too, so anything logged
            // while the viewer and factory close still counts.
            Action<string> report = reported.Add;
            VFLogger.Instance.CriticalLogged += report;
            try
            {
                foreach (string file in tableFiles)
                {
                    VFTableData table = ReadTable(file);
                    IVFGraphTableView view;
                    if (!table.AttachViewer(viewer, true, out view))
                    {
                        throw new InvalidOperationException("Could not attach the viewer to the table " + table.Name);
                    }
                    // The row count is the longest column's entry count; the table always has at
                    // least column 0, so Max has input. Three columns of 10 entries with a graph
                    // print "3 columns, 10 rows, 2 plots".
                    output.WriteLine("Table " + table.Name + ": " + table.ColumnList.Count + " columns, "
                        + table.ColumnList.Cast<VFColumnData>().Max(c => c.EntryList.Count) + " rows"
                        + (table.Graph == null ? "" : ", " + table.Graph.Y1PlotList.Count + " plots"));
                }
                if (show)
                {
                    viewer.Show();
                }
                if (saveTo != null)
                {
                    viewer.SaveTo(saveTo);
                }
                // the viewer's thread runs what it was given; one that ended in an exception runs no more
                while (viewer.CommandList.Count > 0 && viewer.Running)
                {
                    Thread.Sleep(50);
                }
                // This tells the two exits of the loop apart; a stopped thread is an error even if
                // every command was taken.
                if (!viewer.Running)
                {
                    throw new InvalidOperationException(reported.FirstOrDefault() ?? "The viewer's thread stopped");
                }
                if (show)
                {
                    WaitForWindows();
                    output.WriteLine("Shown until the window was closed");
                }
            }
            finally
            {
                // The viewer is closed before its factory manager, and this also happens when any
                // step above throws.
                viewer.Close();
                factoryManager.Close();
                VFLogger.Instance.CriticalLogged -= report;
            }
            if (saveTo != null)
            {
                // A save name is used as a prefix: for C:\out\report, every entry in C:\out
                // starting with "report" and written since start counts, sorted by name. A missing
                // folder counts as nothing saved.
                DirectoryInfo folder = new DirectoryInfo(Path.GetDirectoryName(saveTo));
                FileSystemInfo[] savedFiles = folder.Exists ? folder.GetFileSystemInfos(Path.GetFileName(saveTo) + "*").Where(f => f.LastWriteTime >= start).OrderBy(f => f.Name).ToArray() : new FileSystemInfo[0];
                if (savedFiles.Length == 0)
                {
                    throw new IOException(reported.FirstOrDefault() ?? "Nothing was saved to " + saveTo);
                }
                foreach (FileSystemInfo saved in savedFiles)
                {
                    // Directories get a trailing separator so they can be told from files in the
                    // output.
                    output.WriteLine("Saved " + saved.FullName + (saved is DirectoryInfo ? Path.DirectorySeparatorChar.ToString() : ""));
                }
            }
            return 0;
        }

        /// <summary>
        /// A table from a CSV file: the header names the columns with their units ("Frequency [MHz]"); the first
        /// column is x, each other column of numbers a y1 plot; a column with a cell that is not a number holds strings.
        /// </summary>
        public static VFTableData ReadTable(string file)
        {
            // Blank lines are dropped, every comma separates cells, and each cell is trimmed.
            List<string[]> lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0)
                .Select(l => l.Split(',').Select(cell => cell.Trim()).ToArray()).ToList();
            if (lines.Count == 0)
            {
                throw new FormatException(file + " is empty");
            }
            string[] header = lines[0];
            List<string[]> rows = lines.Skip(1).ToList();
            string name = Path.GetFileNameWithoutExtension(file);

            List<VFColumnData> columns = new List<VFColumnData>();
            List<double> scales = new List<double>();
            for (int c = 0; c < header.Length; c++)
            {
                // "Frequency [MHz]" gives the name "Frequency" and the unit text "MHz". A header
                // without brackets fails the match, so the whole header is the name and
                // Groups[2].Value is "".
                Match match = Regex.Match(header[c], @"^(.*?)\s*\[(.*)\]\s*$");
                string columnName = match.Success ? match.Groups[1].Value : header[c];
                double number, scale = 1.0;
                UnitType unit = UnitType.Number;
                // A column counts as numbers only if every data row has that cell and it parses in
                // the invariant culture. With no data rows, All is true, so every column counts as
                // numbers.
                if (rows.All(r => c < r.Length && double.TryParse(r[c], NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
                {
                    if (!VFValue.UnitFromString(match.Groups[2].Value, ref scale, ref unit))
                    {
                        throw new FormatException("Unknown unit [" + match.Groups[2].Value + "] of column " + columnName);
                    }
                    VFColumnData column = new VFColumnData(columnName, unit);
                    // The display exponent is the power of ten nearest the unit's scale: a scale
                    // of 1000 gives 3.
                    column.Exponent = (int)Math.Round(Math.Log10(scale));
                    // The precision is the most decimals in any cell: "1.50" and "2.125" give 3.
                    // With no rows, DefaultIfEmpty makes it 0.
                    column.DisplayedPrecision = rows.Select(r => Decimals(r[c])).DefaultIfEmpty(0).Max();
                    columns.Add(column);
                }
                else if (c == 0)
                {
                    throw new FormatException("The first column (x) of " + file + " must hold numbers");
                }
                else
                {
                    // A text column is named by the full header, bracket text included, and keeps
                    // a scale of 1.0.
                    columns.Add(new VFColumnData(header[c], false));
                }
                // scales runs parallel to columns, index by index, so that the cell loop below can
                // find each column's factor.
                scales.Add(scale);
            }

            List<VFColumnData> yColumns = columns.Skip(1).Where(c => c.EntryType == ColumnEntryType.Number).ToList();
            VFTableData table = new VFTableData(name, yColumns.Count > 0, true);
            table.Title = name;
            // Columns Gain and Phase over Frequency give "Gain, Phase over Frequency".
            table.SubTitle = string.Join(", ", yColumns.Select(c => c.Name)) + " over " + columns[0].Name;
            table.AddParameter("Source", Path.GetFileName(file));
            table.AddParameter("Rows", rows.Count.ToString(CultureInfo.InvariantCulture));
            foreach (VFColumnData column in columns)
            {
                table.AddColumn(column);
            }
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    string cell = c < rows[r].Length ? rows[r][c] : "";
                    if (columns[c].EntryType == ColumnEntryType.Number)
                    {
                        // A stored value is the cell times the unit's scale: "2.5" with scale 1000
                        // becomes 2500.
                        table.AddEntry(columns[c].Name, new VFValue(double.Parse(cell, CultureInfo.InvariantCulture) * scales[c], columns[c].Unit));
                    }
                    else
                    {
                        table.AddEntry(columns[c].Name, cell);
                    }
                }
            }
            if (yColumns.Count > 0)
            {
                VFGraphData graph = new VFGraphData("Graph");
                table.AddGraph(graph);
                graph.SetXAxis(Axis(columns[0].Name, new[] { columns[0] }));
                graph.SetY1Axis(Axis(string.Join(", ", yColumns.Select(c => c.Name)), yColumns));
                for (int i = 0; i < yColumns.Count; i++)
                {
                    VFPlotData plot = new VFPlotData(yColumns[i].Name);
                    plot.SetXColumn(columns[0].ColumnID);
                    plot.SetYColumn(yColumns[i].ColumnID);
                    // Colours repeat after six plots: the seventh plot is blue again.
                    plot.PlotColor = s_plotColors[i % s_plotColors.Length];
                    graph.AddPlotOnY1Axis(plot);
                }
            }
            return table;
        }

        // an axis over the columns' values, in the first column's unit and exponent
        private static VFAxisData Axis(string name, IList<VFColumnData> columns)
        {
            VFAxisData axis = new VFAxisData(name, columns[0].Unit);
            axis.Exponent = columns[0].Exponent;
            // With no entries the axis spans 0 to 1. Otherwise Start and MinStart get the smallest
            // value, and End and MaxEnd the largest, over all the given columns.
            double[] values = columns.SelectMany(c => c.EntryList.Cast<double>()).ToArray();
            axis.Start = axis.MinStart = new VFValue(values.Length == 0 ? 0.0 : values.Min(), columns[0].Unit);
            axis.End = axis.MaxEnd = new VFValue(values.Length == 0 ? 1.0 : values.Max(), columns[0].Unit);
            return axis;
        }

        private static int Decimals(string number)
        {
            // Counts the digits after the first dot, trailing zeros included: "2.50" gives 2,
            // while "3." and "1e-3" give 0.
            Match match = Regex.Match(number, @"\.(\d*)");
            return match.Success ? match.Groups[1].Value.Length : 0;
        }

        /// <summary>
        /// Waits while the viewer shows a window (up to 10 s for one to open).
        /// </summary>
        private static void WaitForWindows()
        {
            // 200 rounds of 50 ms make the 10 s. If no form opens by then, the loop below ends at
            // once.
            for (int i = 0; i < 200 && Application.OpenForms.Count == 0; i++)
            {
                Thread.Sleep(50);
            }
            // Application.OpenForms counts only this process's open forms.
            while (Application.OpenForms.Count > 0)
            {
                Thread.Sleep(100);
            }
        }
    }
}
