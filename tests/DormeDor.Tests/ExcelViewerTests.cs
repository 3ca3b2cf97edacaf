/*
 * Checks the graph/table viewer plug-in in three ways: CSV tables saved as workbooks through the
 * host, the examples program's excel-live and excel-info commands, and viewers attached directly
 * to VFTableData on the factory's Excel application. Saved workbooks are reopened with NPOI and
 * compared as text, one row at a time. Numeric cells are tagged with their number format, and
 * fills are given as RGB hex. Viewer tests create a factory, attach a table, inspect the chart or
 * sheet through the interop objects, and close the viewer before the factory. Column lettering and
 * a round trip of value settings are covered too.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using NPOI.SS.UserModel;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.ExcelGraphTableViewer;
using TelbeRen.DormeDor.Host;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The Excel viewer (009) on the Excel stand-in, through DormeDorHost and DormeDorExamples, and its rules.</summary>
    [Collection("Viewer")]
    public class ExcelViewerTests
    {
        private const string Plugin = "ExcelGraphTableViewer.dll";

        /// <summary>
        /// Creates a fresh temporary folder with a GUID name, so separate runs do not share files.
        /// </summary>
        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Writes the lines as name.csv in the folder and returns its path. The name without
        /// extension becomes the sheet name and the title in the saved workbook.
        /// </summary>
        private static string Csv(string folder, string name, params string[] lines)
        {
            string file = Path.Combine(folder, name + ".csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// Opens the saved workbook with NPOI, requires exactly one sheet and returns it.
        /// </summary>
        private static ISheet ReadSheet(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                IWorkbook workbook = WorkbookFactory.Create(stream);
                Assert.Equal(1, workbook.NumberOfSheets);
                return workbook.GetSheetAt(0);
            }
        }

        /// <summary>
        /// Takes a 1-based row number, as Excel shows it, and joins its cells with '|'. Numeric
        /// cells appear as invariant-culture numbers with their format string in brackets, for
        /// example 12.5[0.00]; other cells appear as their text. A missing row throws, so blank
        /// rows are checked with sheet.GetRow instead.
        /// </summary>
        private static string Row(ISheet sheet, int row)
        {
            return string.Join("|", sheet.GetRow(row - 1).Cells.Select(c => c.CellType == CellType.Numeric
                ? c.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + "[" + c.CellStyle.GetDataFormatString() + "]" : c.StringCellValue));
        }

        /// <summary>
        /// Uses a 1-based row and column. Returns the solid fill colour as hex RGB bytes, for
        /// example FF-00-00, or "none" when the cell has no solid fill.
        /// </summary>
        private static string Fill(ISheet sheet, int row, int column)
        {
            ICellStyle style = sheet.GetRow(row - 1).GetCell(column - 1).CellStyle;
            return style.FillPattern == FillPattern.SolidForeground ? BitConverter.ToString(style.FillForegroundColorColor.RGB) : "none";
        }

        /// <summary>The plug-in's factory, created by the host's loader; used without the manager's thread.</summary>
        private static VFGraphTableViewerFactory Factory()
        {
            return Simulated.Created<VFGraphTableViewerFactory>(Plugin);
        }

        /// <summary>
        /// The first chart object on the first sheet of the active workbook. Both Sheets and
        /// ChartObjects count from 1.
        /// </summary>
        private static Chart TheChart(VFGraphTableViewerFactory factory)
        {
            return ((Worksheet)factory.ExcelApplication.ActiveWorkbook.Sheets[1]).ChartObjects(1).Chart;
        }

        [Fact]
        public void HostSavesACsvTableAsAWorkbookInTheViewersLayout()
        {
            string folder = NewFolder(), output, error;
            string sweep = Csv(folder, "sweep", "Frequency [MHz],Amplitude A [mV],Amplitude B [mV]", "100,12.5,10.25", "200,15.75,13.5", "300,19.25,18.0");
            int exitCode = Simulated.Host(out output, out error, Plugin, "--table", sweep, "--save", Path.Combine(folder, "report.xlsx"));

            Assert.Equal("", error);
            Assert.Equal(0, exitCode);
            Assert.Contains("Saved " + Path.Combine(folder, "report.xlsx"), output);
            ISheet sheet = ReadSheet(Path.Combine(folder, "report.xlsx"));
            Assert.Equal("sweep", sheet.SheetName);
            Assert.Equal("A1:D1", sheet.GetMergedRegion(0).FormatAsString());
            Assert.Equal("sweep", Row(sheet, 1).Trim());
            // parameters from the first row under the chart, then a free row, the header and the columns
            Assert.Equal("Source|sweep.csv", Row(sheet, 32));
            // The row count 3 is stored as a number with format 0.00.
            Assert.Equal("Rows|3[0.00]", Row(sheet, 33));
            // GetRow is 0-based, so 33 is row 34: the free row between the parameters and the
            // header.
            Assert.Null(sheet.GetRow(33));
            Assert.Equal("Frequency [MHz]|Amplitude A [mV]|Amplitude B [mV]", Row(sheet, 35));
            // The formats follow the columns: the integer frequencies get 0, and the amplitudes
            // get 0.00.
            Assert.Equal("100[0]|12.5[0.00]|10.25[0.00]", Row(sheet, 36));
            Assert.Equal("300[0]|19.25[0.00]|18[0.00]", Row(sheet, 38));
            // LastRowNum is 0-based, so adding 1 gives 38. The last data row ends the sheet.
            Assert.Equal(38, sheet.LastRowNum + 1);
        }

        [Fact]
        public void LiveEntriesLandInTheirRowsAndKeepTheirColours()
        {
            string file = Path.Combine(NewFolder(), "live.xlsx");
            StringWriter output = new StringWriter(), error = new StringWriter();

            // The excel-live command of the examples program writes the entries one by one and
            // saves the workbook to the given file.
            Assert.Equal(0, TelbeRen.DormeDor.Examples.Program.Run(new[] { "excel-live", file }, output, error));

            Assert.Contains("Saved " + file, output.ToString());
            ISheet sheet = ReadSheet(file);
            Assert.Equal("Frequency [MHz]|Level [mV]|Verdict", Row(sheet, 34));
            Assert.Equal("100[0]|251.2[0.0]|pass", Row(sheet, 35));
            Assert.Equal("400[0]|563[0.0]|fail", Row(sheet, 38));
            Assert.Equal("500[0]|410.5[0.0]|pass", Row(sheet, 39));
            // Pass cells are filled green and fail cells red. The entry in row 39, written after a
            // red one, still gets its own green.
            Assert.Equal("00-B0-50", Fill(sheet, 35, 3));
            Assert.Equal("FF-00-00", Fill(sheet, 38, 3));
            Assert.Equal("00-B0-50", Fill(sheet, 39, 3));
        }

        [Fact]
        public void SavedValueSettingsLoadBackUnchanged()
        {
            // Covers both an ordinary number and VFNumber.NotApplicable. Save and Load use the
            // same key and name, so the loaded value must equal the saved one exactly.
            foreach (double number in new[] { 1.23456789, VFNumber.NotApplicable })
            {
                VFValue saved = new VFValue("Level", number, UnitType.V) { SaveProperty = true }, loaded = new VFValue("Level", 0, UnitType.V);
                Assert.True(saved.Save("ValueSettings"));
                Assert.True(loaded.Load("ValueSettings"));
                Assert.Equal(number, loaded.Value);
            }
        }

        [Fact]
        public void ExcelIsNotAvailableHere()
        {
            StringWriter output = new StringWriter(), error = new StringWriter();

            Assert.Equal(0, TelbeRen.DormeDor.Examples.Program.Run(new[] { "excel-info" }, output, error));

            // Only the trimmed output is compared, so the command prints this single line and
            // nothing else.
            Assert.Equal("ExcelAppInfo.IsExcelAvailable() = False", output.ToString().Trim());
        }
            [Fact]
        public void ColumnLettersAndTheRowsOfATableWithoutGraph()
        {
            VFExcelMacros macros = new VFExcelMacros(null);
            // GetColumn counts on from the start letter. Offset 25 from A is Z, 26 wraps to AA,
            // and 52 gives BA.
            Assert.Equal(new[] { "A", "C", "Z", "AA", "AZ", "BA" }, new[] { 0, 2, 25, 26, 51, 52 }.Select(n => macros.GetColumn("A", n)));

            string folder = NewFolder(), output, error;
            string levels = Csv(folder, "levels", "Level [V],Verdict", "0.5,pass", "1.0,fail");
            Assert.Equal(0, Simulated.Host(out output, out error, Plugin, "--table", levels, "--save", Path.Combine(folder, "levels.xlsx")));

            // no chart: title, subtitle and a free row from row 3, then the parameters, a free row, the header, the columns
            ISheet sheet = ReadSheet(Path.Combine(folder, "levels.xlsx"));
            Assert.Equal(new[] { "levels", " over Level", "Source|levels.csv", "Rows|2[General]", "Level [V]|Verdict", "0.5[0.0]|pass", "1[0.0]|fail" },
                new[] { 3, 4, 6, 7, 9, 10, 11 }.Select(r => Row(sheet, r)));
            // GetRow is 0-based: 4 and 7 are rows 5 and 8, the free rows after the subtitle and
            // after the parameters.
            Assert.Null(sheet.GetRow(4));
            Assert.Null(sheet.GetRow(7));
        }

        [Fact]
        public void LiveSeriesGrowInStepsOf100Rows()
        {
            // The CSV has a header and no rows, so the table starts empty.
            VFTableData table = ViewerHost.ReadTable(Csv(NewFolder(), "ramp", "Step [V],Level [V]"));
            VFGraphTableViewerFactory factory = Factory();
            IVFGraphTableViewer viewer = factory.CreateViewer();
            IVFGraphTableView view;
            Assert.True(table.AttachViewer(viewer, false, out view));
            Series series = (Series)TheChart(factory).SeriesCollection(1);
            // An empty table's series already spans 100 rows.
            Assert.Equal(100, ((Range)series.Values).Count);

            for (int i = 0; i < 101; i++)
            {
                table.AddEntry("Step", new VFValue(i, UnitType.V));
                table.AddEntry("Level", new VFValue(i * 0.5, UnitType.V));
            }

            Range values = (Range)series.Values;
            // 101 entries cross the first 100 rows, and the series grows by a whole step of 100
            // rows to 200, not by one row.
            Assert.Equal(200, values.Count);
            // Entry 100 sits 100 rows below the series' first row, in the Level column: 100 · 0.5
            // = 50.
            Assert.Equal(50.0, values.Worksheet.Cells[values.Row + 100, 2].Value);
            viewer.Close();
            factory.Close();
        }

        /// <summary>
        /// Builds a plain-number axis whose start and end also serve as its minimum start and
        /// maximum end.
        /// </summary>
        private static VFAxisData Axis(string name, double start, double end)
        {
            VFAxisData axis = new VFAxisData(name, UnitType.Number);
            axis.Start = axis.MinStart = new VFValue(start, UnitType.Number);
            axis.End = axis.MaxEnd = new VFValue(end, UnitType.Number);
            return axis;
        }

        [Fact]
        public void SetAxisScalesEachAxisAndPutsY2PlotsOnTheSecondaryAxis()
        {
            VFTableData table = new VFTableData("Axes", true, true);
            VFColumnData time = new VFColumnData("Time", UnitType.Number), a = new VFColumnData("A", UnitType.Number), b = new VFColumnData("B", UnitType.Number);
            new[] { time, a, b }.ToList().ForEach(c => table.AddColumn(c));
            VFGraphData graph = new VFGraphData("Graph");
            table.AddGraph(graph);
            // The start, 500, lies above the end, 100. The chart shows the range 100 to 500 with
            // the plot order reversed, as asserted below.
            graph.SetXAxis(Axis("Time", 500, 100));
            graph.SetY1Axis(Axis("A", 1, 1000));
            graph.Y1Axis.Scale = ScaleType.Logarithmic;
            graph.AddY2Axis(Axis("B", -2, 2));
            foreach (VFColumnData column in new[] { a, b })
            {
                VFPlotData plot = new VFPlotData(column.Name);
                plot.SetXColumn(time.ColumnID);
                plot.SetYColumn(column.ColumnID);
                if (column == a)
                {
                    graph.AddPlotOnY1Axis(plot);
                }
                else
                {
                    // a marker and a thickness the view cannot map
                    plot.Marker = MarkerType.Dash;
                    plot.LineThickness = LineThicknessType.Medium;
                    graph.AddPlotOnY2Axis(plot);
                }
            }
            VFGraphTableViewerFactory factory = Factory();
            IVFGraphTableViewer viewer = factory.CreateViewer();
            IVFGraphTableView view;

            Assert.True(table.AttachViewer(viewer, false, out view));

            // The workbook survives the marker and line thickness the view cannot map, so
            // attaching does not fail on them.
            Assert.True(((VFGraphTableViewer)viewer).WorkbookAlive);
            Chart chart = TheChart(factory);
            Axis x = chart.Axes(XlAxisType.xlCategory), y1 = chart.Axes(XlAxisType.xlValue), y2 = chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlSecondary);
            // The major units split each range evenly: on X, 400 / 80 gives 5 steps; on Y2, 4 /
            // 0.4 gives 10.
            Assert.Equal(new[] { 100.0, 500.0, 80.0, 1.0, 1000.0, -2.0, 2.0, 0.4 },
                new[] { x.MinimumScale, x.MaximumScale, x.MajorUnit, y1.MinimumScale, y1.MaximumScale, y2.MinimumScale, y2.MaximumScale, y2.MajorUnit });
            Assert.Equal(new[] { true, false, false }, new[] { x, y1, y2 }.Select(axis => axis.ReversePlotOrder));
            Assert.Equal(new[] { XlScaleType.xlScaleLinear, XlScaleType.xlScaleLogarithmic }, new[] { x.ScaleType, y1.ScaleType });
            Assert.Equal(new[] { "Time", "A", "B" }, new[] { x, y1, y2 }.Select(axis => axis.AxisTitle.Text));
            // Light grey 220, 220, 220 is packed as R + G·256 + B·65536.
            Assert.Equal(220 + (220 << 8) + (220 << 16), x.MajorGridlines.Border.Color);
            Series seriesA = (Series)chart.SeriesCollection(1), seriesB = (Series)chart.SeriesCollection(2);
            Assert.Equal(new[] { "A", "B" }, new[] { seriesA.Name, seriesB.Name });
            // Plots added with AddPlotOnY2Axis land on Excel's secondary axis group.
            Assert.Equal(new[] { XlAxisGroup.xlPrimary, XlAxisGroup.xlSecondary }, new[] { seriesA.AxisGroup, seriesB.AxisGroup });
            viewer.Close();
            factory.Close();
        }

        [Fact]
        public void ImportedColoursGoToTheirCellsAfterUncolouredOnes()
        {
            VFTableData table = new VFTableData("Verdicts", false, true);
            table.AddColumn(new VFColumnData("Lane", UnitType.Number));
            table.AddColumn(new VFColumnData("Verdict", false));
            string[] verdicts = { "pass", "fail", "fail" };
            for (int i = 0; i < verdicts.Length; i++)
            {
                table.AddEntry("Lane", new VFValue(i, UnitType.Number));
                if (verdicts[i] == "pass")
                {
                    table.AddEntry("Verdict", verdicts[i]);
                }
                else
                {
                    // Failing verdicts are given red (255, 0, 0); passing ones get no colour at
                    // all.
                    table.AddEntry("Verdict", verdicts[i], 255, 0, 0);
                }
            }
            VFGraphTableViewerFactory factory = Factory();
            IVFGraphTableViewer viewer = factory.CreateViewer();
            IVFGraphTableView view;

            // Here all the entries exist before the viewer is attached, so their colours are
            // written when it attaches rather than as the entries arrive.
            Assert.True(table.AttachViewer(viewer, true, out view));

            // the table's default title and subtitle in rows 3 and 4, the header in row 7, the entries from row 8;
            // Excel's colours are 0xBBGGRR, no fill reads as white
            Worksheet sheet = (Worksheet)factory.ExcelApplication.ActiveSheet;
            Assert.Equal(new object[] { "Verdict", "pass", "fail", "fail" }, new[] { 7, 8, 9, 10 }.Select(r => (object)sheet.Cells[r, 2].Value));
            // The pass entry comes first and has no colour, yet it must not pick up the red of the
            // entries after it.
            Assert.Equal(new object[] { 0xFFFFFF, 0xFF, 0xFF }, new[] { 8, 9, 10 }.Select(r => (object)sheet.Cells[r, 2].Interior.Color));
            viewer.Close();
            factory.Close();
        }
    }
}
