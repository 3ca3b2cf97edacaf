/*
 * Checks graph tables and the HTML viewer in two ways. The host saves CSV files as an HTML page or
 * workbook, or shows them in a form. Direct tests cover the rules the viewer rests on: unit
 * checks, graph table types, parameter grouping, number and colour rendering, building a page
 * without a style sheet, and the viewer manager's call order. Helpers make a fresh temp folder per
 * test, write CSV files and capture logger output. The tests swap the process-wide logger writer
 * and VFDirectories.Root, and they search Application.OpenForms, so they run serially.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.HtmlGraphTableViewer;
using TelbeRen.DormeDor.Logging;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>
    /// With DisableParallelization set, this collection does not run alongside the other test
    /// collections. This matters because its tests replace the global logger writer and directory
    /// root.
    /// </summary>
    [CollectionDefinition("Viewer", DisableParallelization = true)]
    public class ViewerCollection
    {
    }

    /// <summary>Graph tables (007) and the HTML viewer (014) through DormeDorHost, and the rules they rest on.</summary>
    [Collection("Viewer")]
    public class GraphTableViewerTests
    {
        private const string Plugin = "HtmlGraphTableViewer.dll";

        /// <summary>
        /// The Guid in "N" format is 32 hex digits without dashes, so each call gets a new, empty
        /// folder.
        /// </summary>
        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// The file is named after the table. The host reports a table by this name, for example
        /// "Table sweep" for sweep.csv.
        /// </summary>
        private static string WriteCsv(string folder, string name, params string[] lines)
        {
            string file = Path.Combine(folder, name + ".csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// The header holds a frequency column and two amplitude columns, with units in brackets,
        /// followed by five data rows. The host is expected to report this as 3 columns, 5 rows and
        /// 2 plots.
        /// </summary>
        private static string Sweep(string folder)
        {
            return WriteCsv(folder, "sweep", "Frequency [MHz],Amplitude A [mV],Amplitude B [mV]",
                "100,12.5,10.25", "200,15.75,13.5", "300,19.25,18.0", "400,17.5,21.75", "500,14.0,24.5");
        }

        /// <summary>
        /// The singleton logger's writer is replaced by a StringWriter while the action runs. It is
        /// restored in finally because assertions inside the action may throw. Returns everything
        /// that was logged meanwhile.
        /// </summary>
        private static string Log(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriter before = VFLogger.Instance.Writer;
            VFLogger.Instance.Writer = log;
            try
            {
                action();
            }
            finally
            {
                VFLogger.Instance.Writer = before;
            }
            return log.ToString();
        }

        [Fact]
        public void HostSavesCsvTablesAsHtmlPageAndWorkbook()
        {
            // First run: a single table is saved as one page, report.html, with its graph image
            // beside it.
            string folder = NewFolder(), sweep = Sweep(folder), output, error;
            int exitCode = Simulated.Host(out output, out error, Plugin, "--table", sweep, "--save", Path.Combine(folder, "report"));

            Assert.Equal("", error);
            Assert.Equal(0, exitCode);
            Assert.Contains("Table sweep: 3 columns, 5 rows, 2 plots", output);
            Assert.Contains("Saved " + Path.Combine(folder, "report.html"), output);
            string html = File.ReadAllText(Path.Combine(folder, "report.html"));
            Assert.Contains("<td>Source</td><td>sweep.csv</td>", html);
            Assert.Contains(">Frequency [MHz]</th><th style=\"width:-8px;\">Amplitude A [mV]</th>", html);
            // Values are rendered with two decimals, so 12.5 becomes 12.50. A cell given no colour
            // gets an empty background-color.
            Assert.Contains(">100</td><td style=\"background-color:;\">12.50</td><td style=\"background-color:;\">10.25</td>", html);
            // Group 1 is the graph file name, such as report_1_Graph.png, taken from the img src.
            // Any leading dots and slashes of a relative path are skipped.
            string graph = Regex.Match(html, "<img src=\"[.\\\\/]*(report_\\d+_Graph.png)\"").Groups[1].Value;
            using (Bitmap image = new Bitmap(Path.Combine(folder, graph)))
            {
                HashSet<int> colours = new HashSet<int>();
                // Every pixel's colour is collected, so the test can check that blue and red both
                // occur in the graph image.
                for (int x = 0; x < image.Width; x++)
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        colours.Add(image.GetPixel(x, y).ToArgb());
                    }
                }
                Assert.Contains(Color.Blue.ToArgb(), colours);
                Assert.Contains(Color.Red.ToArgb(), colours);
            }

            string levels = WriteCsv(folder, "levels", "Time [ms],Offset [V],Verdict", "0.5,0.1,pass", "1.0,0.2,fail");
            // Second run with two tables: the output is a workbook, book.html, with its support
            // files in the book_files folder.
            exitCode = Simulated.Host(out output, out error, Plugin, "--table", sweep, "--table", levels, "--save", Path.Combine(folder, "book"));

            Assert.Equal(0, exitCode);
            Assert.Contains("Saved " + Path.Combine(folder, "book_files") + Path.DirectorySeparatorChar, output);
            html = File.ReadAllText(Path.Combine(folder, "book.html"));
            Assert.Contains("onclick=\"ShowOnly('levels');\">levels</a>", html);
            Assert.Contains("<div class=\"procedure\" id=\"sweep\">", html);
            Assert.Contains(">pass</td>", html);
            // Where keeps only the files that exist, in their original order, so the comparison
            // passes only if all four support files were copied.
            Assert.Equal(new[] { "StyleSheet.css", "jscript.js", "logo1.png", "logo2.png" },
                new[] { "StyleSheet.css", "jscript.js", "logo1.png", "logo2.png" }.Where(f => File.Exists(Path.Combine(folder, "book_files", f))));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(folder, "book_files"), "*_Graph.png").Length);
            Assert.Contains(">Time [ms]</th>", html);

            // Four tables are one more than the viewer accepts. The host must exit with 1, print
            // this error and write no file starting with "four".
            exitCode = Simulated.Host(out output, out error, Plugin, "--table", sweep, "--table", sweep, "--table", sweep, "--table", sweep, "--save", Path.Combine(folder, "four"));

            Assert.Equal(1, exitCode);
            Assert.Equal("Error: The HTML viewer cannot handle more thant three VFTableData!", error.Trim());
            Assert.Empty(Directory.GetFiles(folder, "four*"));
        }

        [Fact]
        public async Task HostShowsThePageInTheHtmlFormUntilItIsClosed()
        {
            string folder = NewFolder(), sweep = Sweep(folder), output = null, error = null;
            // With --show the host blocks until the window closes, so it runs on a worker thread
            // while this thread finds and closes the form.
            Task<int> host = Task.Run(() => Simulated.Host(out output, out error, Plugin, "--table", sweep, "--show"));

            Form form = null;
            // Polls every 50 ms, up to 200 times (10 seconds), for the form, matching it by type
            // name.
            for (int i = 0; i < 200 && form == null; i++)
            {
                Thread.Sleep(50);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "VFHtmlForm");
            }
            Assert.NotNull(form);
            string text = null;
            Image picture = null;
            // Controls are read on the form's own UI thread through Invoke. A breadth-first walk
            // over the nested Controls collections gathers every Label and PictureBox. Closing the
            // form there ends the host's show call.
            form.Invoke(new Action(() =>
            {
                List<Control> controls = new List<Control>();
                for (Queue<Control> open = new Queue<Control>(new Control[] { form }); open.Count > 0;)
                {
                    Control control = open.Dequeue();
                    controls.Add(control);
                    control.Controls.Cast<Control>().ToList().ForEach(open.Enqueue);
                }
                text = string.Join("\n", controls.OfType<Label>().Select(l => l.Text));
                picture = controls.OfType<PictureBox>().Select(p => p.Image).FirstOrDefault();
                form.Close();
            }));

            // WhenAny with a 30 second delay turns a host that never returns into a failed
            // assertion instead of a hung test.
            Assert.Same(host, await Task.WhenAny(host, Task.Delay(TimeSpan.FromSeconds(30))));
            Assert.Equal(0, await host);
            Assert.Contains("Shown until the window was closed", output);
            Assert.Contains("sweep", text);
            // Column headers are padded with spaces, so the patterns allow one or more spaces
            // between them.
            Assert.Matches("Frequency \\[MHz\\] +Amplitude A \\[mV\\] +Amplitude B \\[mV\\]", text);
            // The last CSV row, 500,14.0,24.5, is shown with two decimals, as in the saved page.
            Assert.Matches("500 +14.00 +24.50", text);
            Assert.NotNull(picture);
        }

        [Fact]
        public void AValueInAnotherUnitIsLoggedAndNotStored()
        {
            VFTableData table = new VFTableData("Units", true, true);
            VFColumnData level = new VFColumnData("Level", UnitType.V), rate = new VFColumnData("Rate", UnitType.Hz);
            table.AddColumn(level);
            table.AddColumn(rate);
            VFPlotData plot = new VFPlotData("Level over rate");
            plot.SetXColumn(rate.ColumnID);
            plot.SetYColumn(level.ColumnID);

            string log = Log(() =>
            {
                // Each call is checked against the unit of its column. A Hz value for the V column
                // is refused and logged; a value with Unknown unit is stored. The plot's y column
                // is V, so a Percent y is refused, while AddXY with Hz and V is accepted. The
                // entry lists below show that the plot writes into the table's columns: Level
                // holds 2.0 and 4.0, and Rate holds 1e9.
                Assert.False(table.AddEntry("Level", new VFValue(1.0, UnitType.Hz)));
                Assert.True(table.AddEntry("Level", new VFValue(2.0, UnitType.Unknown)));
                Assert.False(plot.AddY(new VFValue(3.0, UnitType.Percent)));
                Assert.True(plot.AddXY(new VFValue(1e9, UnitType.Hz), new VFValue(4.0, UnitType.V)));
            });

            Assert.Contains("Critical: Column unit differs from new entry unit", log);
            Assert.Contains("Critical: y column unit mismatch", log);
            // Cast<object> compares the boxed doubles in the entry list one by one with the
            // expected values.
            Assert.Equal(new object[] { 2.0, 4.0 }, level.EntryList.Cast<object>());
            Assert.Equal(new object[] { 1e9 }, rate.EntryList.Cast<object>());
        }

        [Fact]
        public void TheFirstPlotFixesTheGraphTableTypeAndMixingIsCritical()
        {
            VFGraphTable common = new VFGraphTable("Common x"), pairs = new VFGraphTable("Pairs");
            Assert.Equal(GraphTableType.Unassigned, common.Type);

            string log = Log(() =>
            {
                // The first plot added fixes the type. An x column with a y1 plot makes the table
                // "one x for all y", so a later xy1 plot is refused. For pairs, the first xy2 plot
                // fixes "xy pairs", so a y2 plot is refused. A refused plot is not counted, so the
                // Y1 plot count stays 1.
                common.AddXColumn("f", 3, 12);
                common.AddY1Plot("A", 2, 10, false, true);
                common.AddXY1Plot("x", 1, 8, "y", 1, 8, false);
                pairs.AddXY2Plot("x", 1, 8, "y", 1, 8, false);
                pairs.AddY2Plot("B", 2, 10, false);
            });

            Assert.Equal(GraphTableType.OneXMultipleY, common.Type);
            Assert.Equal(GraphTableType.XYPairs, pairs.Type);
            Assert.Contains("Critical: Cannot add a xy1 plot to a graph of type \"one x for all y\"", log);
            Assert.Contains("Critical: Cannot add a y2 plot to a graph of type \"xy pairs\"", log);
            Assert.Equal(1, common.Y1PlotCount);
        }

        [Fact]
        public void ParametersComeOutGroupedUnderCategoryCaptions()
        {
            VFGraphTable table = new VFGraphTable("Report");
            // A parameter added without a category is expected under "General". Supply keeps the
            // table's value, 3.3, rather than the "0" of the object passed later, and moves under
            // Power.
            table.AddParameter("Supply", "3.3", true, "Power");
            table.AddParameter("Mode", "fast|quiet");
            VFValue rate = new VFValue("Rate", 1.5e9, UnitType.Hz) { Category = "Timing" };
            VFString supply = new VFString("Supply", "0") { Category = "Power" };
            VFString hidden = new VFString("Operator", "me") { Category = "Timing" };
            hidden.AccessRights.VisibleInReport = AccessRightE.NonCompliantReport;

            // Expected layout: each category is a blank row, then a "----Name----" caption, then
            // its parameters, here Timing, Power, then General. Operator, marked for non-compliant
            // reports only, is left out. Values carry a leading apostrophe; 1.5e9 Hz becomes "1.5
            // GHz" and "|" becomes ";".
            table.AddParametersWithCaptionsToGraphTable(new VFObject[] { rate, supply, hidden }, true);

            ArrayList names, values, categories, visible;
            table.GetParameters(out names, out values, out categories, out visible);
            Assert.Equal(new[] { "", "----Timing----", "Rate", "", "----Power----", "Supply", "", "----General----", "Mode" }, names.Cast<string>());
            Assert.Equal(new[] { "", "", "'1.5 GHz", "", "", "'3.3", "", "", "'fast;quiet" }, values.Cast<string>());
        }

        [Fact]
        public void ResultsTableShowsNumbersInPrecisionAndMultiplier()
        {
            VFTableData table = new VFTableData("Rates", false, true);
            VFColumnData rate = new VFColumnData("Rate", UnitType.Hz) { DisplayedPrecision = 2 }, ratio = new VFColumnData("Ratio", new UnitType(17));
            // With exponent 3 and precision 2, 1500 Hz is shown as 1500 / 10^3 = 1.50 under "Rate
            // [kHz]". The ratio column, with no precision set, is shown in scientific form as
            // 1.200E-004, and NotApplicable as N/A.
            rate.Exponent = 3;
            table.AddColumn(rate);
            table.AddColumn(ratio);
            table.AddEntry("Rate", new VFValue(1500, UnitType.Hz));
            table.AddEntry("Ratio", new VFValue(0.00012, new UnitType(17)));
            table.AddEntry("Rate", new VFValue(VFNumber.NotApplicable, UnitType.Hz));

            VFTableDataHtmlConverter converter = new VFTableDataHtmlConverter(table, "Rates");
            converter.Render();

            Assert.Contains(">Rate [kHz]</th>", converter.ResultsTableHtml);
            Assert.Contains(">1.50</td>", converter.ResultsTableHtml);
            Assert.Contains(">1.200E-004</td>", converter.ResultsTableHtml);
            Assert.Contains(">N/A</td>", converter.ResultsTableHtml);
        }

        [Fact]
        public void CellColoursFollowTheEntriesRowByRow()
        {
            // Entries alternate between the two columns, so the cells in row order are a, pass, b
            // and fail. Only the verdicts carry a colour, which gives "", #00FF00, "", #FF0000.
            VFTableData table = new VFTableData("Verdicts", false, true);
            table.AddColumn(new VFColumnData("Name", false));
            table.AddColumn(new VFColumnData("Verdict", false));
            table.AddEntry("Name", "a");
            table.AddEntry("Verdict", "pass", 0, 255, 0);
            table.AddEntry("Name", "b");
            table.AddEntry("Verdict", "fail", 255, 0, 0);

            VFTableDataHtmlConverter converter = new VFTableDataHtmlConverter(table, "Verdicts");
            converter.Render();

            Assert.Equal(new[] { "", "#00FF00", "", "#FF0000" },
                Regex.Matches(converter.ResultsTableHtml, "background-color:([^;]*);").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void PageIsBuiltWithoutTheStyleSheet()
        {
            // The new root gets only ProcedureTemplate.html and no style sheet. The static
            // VFDirectories.Root is pointed at it and restored in finally.
            string root = NewFolder(), before = VFDirectories.Root;
            Directory.CreateDirectory(Path.Combine(root, "Results", "Html"));
            File.Copy(Path.Combine(before, "Results", "Html", "ProcedureTemplate.html"), Path.Combine(root, "Results", "Html", "ProcedureTemplate.html"));
            VFTableData table = new VFTableData("Plain", false, true);
            table.AddColumn(new VFColumnData("Name", false));
            table.AddEntry("Name", "only");
            VFDirectories.Root = root;
            try
            {
                // The builder is expected to log a warning about the missing style, not report
                // corruption, and still write plain.html with the table cell.
                string log = Log(() => new VFHtmlBuilder(table, new object()).RelocateToStationTemp(Path.Combine(root, "plain")));

                Assert.Contains("Warning: Is not possible to load the HTML style!", log);
                Assert.DoesNotContain("corrupted", log);
                Assert.Contains("<td style=\"background-color:;\">only</td>", File.ReadAllText(Path.Combine(root, "plain.html")));
            }
            finally
            {
                VFDirectories.Root = before;
            }
        }

        [Fact]
        public void ViewerManagerRunsCallsInOrderAndCloseWaitsForTheViewer()
        {
            // RecordingViewer serves as factory, viewer and view, so every call the manager passes
            // on lands in the same Calls list.
            RecordingViewer recorder = new RecordingViewer();
            VFGraphTableViewerFactoryManager factoryManager = new VFGraphTableViewerFactoryManager(recorder);
            IVFGraphTableViewer viewer = factoryManager.CreateViewer();
            VFTableData table = new VFTableData("Verdicts", false, true);
            table.AddColumn(new VFColumnData("Verdict", false));
            table.AddParameter("Mode", "fast");
            IVFGraphTableView view;

            // CreateView and Init are recorded when the viewer is attached. The "Mode=fast"
            // parameter added before that is not forwarded; only the later change to "slow" is. A
            // coloured entry arrives with its RGB values.
            Assert.True(table.AttachViewer(viewer, true, out view));
            table.AddEntry("Verdict", "fail", 255, 0, 0);
            table.AddEntry("Verdict", "pass");
            table.SetParameter("Mode", "slow");
            viewer.SaveTo("report");
            // Close must return only after the viewer's own slow Close has run. Afterwards the
            // manager list must be empty, and "Close" must be the last recorded call.
            Assert.True(viewer.Close());

            Assert.Equal(new[] { "CreateView", "Init Verdicts", "AddEntry fail 255,0,0", "AddEntry pass", "SetParameter Mode=slow", "SaveTo report", "Close" }, recorder.Calls);
            Assert.Empty(factoryManager.ViewerManagerList);
        }

        /// <summary>A viewer factory, viewer and view in one, recording the calls that reach it.</summary>
        private class RecordingViewer : IVFGraphTableViewerFactory, IVFGraphTableViewer, IVFGraphTableView
        {
            /// <summary>
            /// Entries are added under a lock on the list, so calls arriving from different threads
            /// are each recorded whole.
            /// </summary>
            public readonly List<string> Calls = new List<string>();

            private bool Record(string call)
            {
                lock (Calls)
                {
                    Calls.Add(call);
                }
                return true;
            }

            public Rectangle WindowPosition { get; set; }
            public DataTransferModeType DataTransferMode { get; set; }
            public IVFGraphTableViewer CreateViewer() => this;
            public bool LoadViewer(string fileName) => true;
            public IVFGraphTableView CreateView() => Record("CreateView") ? this : null;
            public bool Show() => Record("Show");
            public bool Hide() => Record("Hide");
            public bool Close()
            {
                // The 200 ms delay makes the test fail if the manager's Close returns before the
                // viewer's Close has been recorded.
                Thread.Sleep(200);
                return Record("Close");
            }
            public bool Print(bool graphs, bool tables) => Record("Print");
            public bool SaveTo(string fileName) => Record("SaveTo " + fileName);
            public bool Init(VFTableData table, bool importColumnData) => Record("Init " + table.Name);
            public bool AddEntry(long columnID, string entry) => Record("AddEntry " + entry);
            public bool AddEntry(long columnID, string entry, int red, int green, int blue) => Record("AddEntry " + entry + " " + red + "," + green + "," + blue);
            public bool AddEntry(long columnID, VFValue entry) => Record("AddEntry " + entry);
            public bool SetEntry(long columnID, int rowNumber, string entry) => Record("SetEntry " + entry);
            public bool SetEntry(long columnID, int rowNumber, VFValue entry) => Record("SetEntry " + entry);
            public bool SetX(VFValue x) => Record("SetX " + x);
            public bool AddY(long plotID, VFValue y) => Record("AddY " + y);
            public bool AddYdY(long plotID, VFUncertainValue y) => Record("AddYdY " + y);
            public bool AddXY(long plotID, VFValue x, VFValue y) => Record("AddXY " + x + " " + y);
            public bool AddXYdY(long plotID, VFValue x, VFUncertainValue y) => Record("AddXYdY " + x + " " + y);
            public bool SetParameter(string parameterName, string parameterValue) => Record("SetParameter " + parameterName + "=" + parameterValue);
        }
    }
}
