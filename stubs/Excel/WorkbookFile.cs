// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): opening and saving a workbook file, done with NPOI
// (.xls and .xlt as BIFF8, .xlsx as Office Open XML): sheets with their cell values, fill colours, number formats,
// column widths and merged cells.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    internal static class WorkbookFile
    {
        public static Workbook Read(Application application, string fileName)
        {
            IWorkbook file;
            using (FileStream stream = File.OpenRead(fileName))
            {
                file = WorkbookFactory.Create(stream);
            }
            Workbook workbook = new Workbook(application, Path.GetFileName(fileName));
            for (int i = 0; i < file.NumberOfSheets; i++)
            {
                ISheet sheetFile = file.GetSheetAt(i);
                Worksheet sheet = new Worksheet(workbook, sheetFile.SheetName) { StandardHeight = sheetFile.DefaultRowHeightInPoints };
                sheet.m_standardWidth = sheetFile.DefaultColumnWidth;
                foreach (ICell cellFile in Enumerable.Range(sheetFile.FirstRowNum, sheetFile.LastRowNum - sheetFile.FirstRowNum + 1)
                         .Select(r => sheetFile.GetRow(r)).Where(r => r != null).SelectMany(r => r.Cells))
                {
                    // Only number, truth-value and text cells are read, so a formula cell comes in
                    // empty here, where Excel keeps the formula; number formats, fills, column
                    // widths and merged cells are not read back either.
                    object value = cellFile.CellType == CellType.Numeric ? cellFile.NumericCellValue
                                 : cellFile.CellType == CellType.Boolean ? (object)cellFile.BooleanCellValue
                                 : cellFile.CellType == CellType.String ? cellFile.StringCellValue : null;
                    if (value != null)
                    {
                        sheet.GetCell(cellFile.RowIndex + 1, cellFile.ColumnIndex + 1, true).Value = value;
                    }
                }
                workbook.Sheets.m_sheets.Add(sheet);
            }
            if (workbook.Sheets.Count > 0)
            {
                workbook.ActiveSheet = workbook.Sheets[file.ActiveSheetIndex + 1];
            }
            return workbook;
        }

        public static void Write(_Workbook workbook, string fileName, XlFileFormat format)
        {
            IWorkbook file = format == XlFileFormat.xlWorkbookNormal ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            short nextPaletteIndex = 8;
            foreach (_Worksheet sheet in workbook.Sheets.m_sheets.OfType<_Worksheet>())
            {
                ISheet sheetFile = file.CreateSheet(sheet.Name);
                foreach (KeyValuePair<int, double> width in sheet.m_columnWidths)
                {
                    sheetFile.SetColumnWidth(width.Key - 1, (int)Math.Min(255 * 256, width.Value * 256));
                }
                foreach (Range merged in sheet.m_mergedRanges)
                {
                    sheetFile.AddMergedRegion(new CellRangeAddress(merged.m_row1 - 1, merged.m_row2 - 1, merged.m_column1 - 1, merged.m_column2 - 1));
                }
                foreach (KeyValuePair<long, Cell> entry in sheet.m_cells.OrderBy(c => c.Key))
                {
                    int row = (int)(entry.Key >> 16), column = (int)(entry.Key & 0xFFFF);
                    Cell cell = entry.Value;
                    if (cell.Value == null && cell.Color == null)
                    {
                        continue;
                    }
                    ICell cellFile = (sheetFile.GetRow(row - 1) ?? sheetFile.CreateRow(row - 1)).CreateCell(column - 1);
                    if (cell.Value is double)
                    {
                        cellFile.SetCellValue((double)cell.Value);
                    }
                    else if (cell.Value is bool)
                    {
                        cellFile.SetCellValue((bool)cell.Value);
                    }
                    else if (cell.Value != null)
                    {
                        cellFile.SetCellValue(Convert.ToString(cell.Value));
                    }
                    string numberFormat = sheet.NumberFormat(row, column);
                    string key = numberFormat + "|" + cell.Color;
                    ICellStyle style;
                    if (!styles.TryGetValue(key, out style))
                    {
                        styles[key] = style = file.CreateCellStyle();
                        style.DataFormat = file.CreateDataFormat().GetFormat(numberFormat == "" ? "General" : numberFormat);
                        if (cell.Color != null)
                        {
                            // Excel's colours are 0xBBGGRR
                            byte[] rgb = { (byte)cell.Color.Value, (byte)(cell.Color.Value >> 8), (byte)(cell.Color.Value >> 16) };
                            style.FillPattern = FillPattern.SolidForeground;
                            if (file is XSSFWorkbook)
                            {
                                ((XSSFCellStyle)style).SetFillForegroundColor(new XSSFColor(rgb));
                            }
                            else
                            {
                                ((HSSFWorkbook)file).GetCustomPalette().SetColorAtIndex(nextPaletteIndex, rgb[0], rgb[1], rgb[2]);
                                style.FillForegroundColor = nextPaletteIndex++;
                            }
                        }
                    }
                    // Only the number format and fill colour reach the saved style; fonts,
                    // borders, alignment and wrapped text set on ranges are not written, unlike
                    // Excel's save.
                    cellFile.CellStyle = style;
                }
            }
            using (FileStream stream = File.Create(fileName))
            {
                file.Write(stream);
            }
        }
    }
}
