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

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        private static string Csv(string folder, string name, params string[] lines)
        {
            string file = Path.Combine(folder, name + ".csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        private static ISheet ReadSheet(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                IWorkbook workbook = WorkbookFactory.Create(stream);
                Assert.Equal(1, workbook.NumberOfSheets);
                return workbook.GetSheetAt(0);
            }
        }

        private static string Row(ISheet sheet, int row)
        {
            return string.Join("|", sheet.GetRow(row - 1).Cells.Select(c => c.CellType == CellType.Numeric
                ? c.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + "[" + c.CellStyle.GetDataFormatString() + "]" : c.StringCellValue));
        }

        private static string Fill(ISheet sheet, int row, int column)
        {
            ICellStyle style = sheet.GetRow(row - 1).GetCell(column - 1).CellStyle;
            return style.FillPattern == FillPattern.SolidForeground ? BitConverter.ToString(style.FillForegroundColorColor.RGB) : "none";
        }

        /// <summary>The plug-in's factory, created by the host's loader; used without the manager's thread.</summary>
        private static VFGraphTableViewerFactory Factory()
        {
            return (VFGraphTableViewerFactory)Program.CreateComponent(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Plugin));
        }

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
            Assert.Equal("Rows|3[0.00]", Row(sheet, 33));
            Assert.Null(sheet.GetRow(33));
            Assert.Equal("Frequency [MHz]|Amplitude A [mV]|Amplitude B [mV]", Row(sheet, 35));
            Assert.Equal("100[0]|12.5[0.00]|10.25[0.00]", Row(sheet, 36));
            Assert.Equal("300[0]|19.25[0.00]|18[0.00]", Row(sheet, 38));
            Assert.Equal(38, sheet.LastRowNum + 1);
        }

        [Fact]
        public void LiveEntriesLandInTheirRowsAndKeepTheirColours()
        {
            string file = Path.Combine(NewFolder(), "live.xlsx");
            StringWriter output = new StringWriter(), error = new StringWriter();

            Assert.Equal(0, TelbeRen.DormeDor.Examples.Program.Run(new[] { "excel-live", file }, output, error));

            Assert.Contains("Saved " + file, output.ToString());
            ISheet sheet = ReadSheet(file);
            Assert.Equal("Frequency [MHz]|Level [mV]|Verdict", Row(sheet, 34));
            Assert.Equal("100[0]|251.2[0.0]|pass", Row(sheet, 35));
            Assert.Equal("400[0]|563[0.0]|fail", Row(sheet, 38));
            Assert.Equal("500[0]|410.5[0.0]|pass", Row(sheet, 39));
            Assert.Equal("00-B0-50", Fill(sheet, 35, 3));
            Assert.Equal("FF-00-00", Fill(sheet, 38, 3));
            Assert.Equal("00-B0-50", Fill(sheet, 39, 3));
        }

        [Fact]
        public void ExcelIsNotAvailableHere()
        {
            StringWriter output = new StringWriter(), error = new StringWriter();

            Assert.Equal(0, TelbeRen.DormeDor.Examples.Program.Run(new[] { "excel-info" }, output, error));

            Assert.Equal("ExcelAppInfo.IsExcelAvailable() = False", output.ToString().Trim());
        }
    }
}
