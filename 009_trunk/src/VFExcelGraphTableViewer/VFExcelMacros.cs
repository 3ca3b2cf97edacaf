/*
 * Lays out tables and scatter-line charts in a running Excel instance from pipe-separated
 * parameter strings, working through the one Excel Application passed to the constructor.
 * writeDataInitial formats and fills the columns of the active sheet, merges a title across them,
 * and writes key rows, data, hyperlinks and borders. It relies on GetColumn to turn column numbers
 * into letters and on getLinkText for link captions, as do SetHyperlink and FormatHyperlinks.
 * AddScatterLinesChart embeds, sizes and places a chart and titles it through SetChartTitle;
 * SetAllSeriesAndLegends then styles the series of the first chart object on a sheet chosen by
 * number, and SetAxis scales a chart's axes through SetAxisFields. Several methods act on the
 * active sheet, active chart or selection, so what they change depends on what Excel has active
 * when they are called.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;


namespace TelbeRen.DormeDor.ExcelGraphTableViewer
{

    public class VFExcelMacros
    {
        private string temporaryDataRangeForIntialization = "";

        /// <summary>
        /// Excel instance that every method works through; methods that use ActiveSheet,
        /// ActiveChart, ActiveWorkbook or Selection act on whatever this instance has active at the
        /// time of the call.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application m_ExcelApp;


        public VFExcelMacros(Microsoft.Office.Interop.Excel.Application excelApp)
        {
            m_ExcelApp = excelApp;
        }


        /// <summary>
        /// Builds the table on the active sheet from three pipe-separated strings. paramStr holds,
        /// in order, the data row, first column number, bordered row count, column count,
        /// freezeRows flag, freeze width, border flag, title and first key row, then one field per
        /// key row. formatStr holds a number format and a width for each column, and dataStr holds,
        /// per column, a cell count followed by that many values. A missing field or a non-numeric
        /// count throws.
        /// </summary>
        public void writeDataInitial(string paramStr, string dataStr, string formatStr)
        {
            string[] splitData = null;
            string[] splitFormat = null;
            string[] param = null;
            string[] keyValues = null;
            int[] linkArray = null;

            double totalWidth = default(double);
            double freezeWidth = default(double);

            long linkCount = 0;
            long linkRowStart = 0;
            long linkColumnRow = 0;

            double columnWidth = default(double);
            double chartMargin = default(double);
            double avgCharWidth = default(double);

            int j = 0;

            int currentCol = 0;
            int numColumns = 0;

            int freezeColumn = 0;
            bool freezeRows = false;
            bool freezeColumnFlag = false;

            string paramStdName = null;
            string keyRangeParam = null;
            long rowOffset = 0;
            long keyRows = 0;
            string mergeRange = null;
            long loopOffset = 0;
            long param1 = 0;
            long param2 = 0;
            long startRow = 0;

            // reset the global data range used by other procedures
            temporaryDataRangeForIntialization = "";

            // split the string for parameters and data up
            param = paramStr.Split('|');
            splitData = dataStr.Split('|');
            splitFormat = formatStr.Split('|');

            // extract the parameters
            rowOffset = Convert.ToInt32(param[0]);
            // 1-based worksheet column where the table starts; GetColumn is called with currentCol
            // - 1 because it counts column A as 0.
            currentCol = Convert.ToInt32(param[1]);

            // Read only by the border block at the end: it sets how many rows, from rowOffset
            // down, get borders, and a value above 1 turns them on.
            linkCount = Convert.ToInt32(param[2]);
            numColumns = Convert.ToInt32(param[3]);
            freezeRows = Convert.ToBoolean(param[4]);

            // Target width in points, compared with the summed Width of the formatted columns to
            // decide which column becomes the chart container.
            freezeWidth = Convert.ToDouble(param[5]);
            freezeColumnFlag = Convert.ToBoolean(param[6]);
            paramStdName = param[7];
            // Worksheet row that receives the first key field; each later key field goes one row
            // lower.
            keyRows = Convert.ToInt32(param[8]);

            // Key fields start at index 9, right after the nine fixed parameters.
            loopOffset = 9;
            // loop variable

            totalWidth = 0;
            freezeColumn = 0;

            avgCharWidth = 0;

            // One flag per column, set to 1 where the format is "$", so that the column's data
            // cells become hyperlinks; indexed by position within the table, not by worksheet
            // column.
            linkArray = new int[numColumns + 1];

            Microsoft.Office.Interop.Excel.Worksheet sheetXL = null;
            sheetXL = m_ExcelApp.ActiveSheet;

            for (j = 0; j <= numColumns - 1; j++)
            {
                // The format list holds two entries per column: index 2j is the number format and
                // 2j+1 the width, so the third column (j = 2) reads entries 4 and 5.
                param2 = j * 2;

                Microsoft.Office.Interop.Excel.Range cell = null;

                // Whole worksheet column j + currentCol, so the format applies to every row of it,
                // including the title and key rows.
                cell = sheetXL.Columns[j + currentCol];

                // set attributes from the variable string
                cell.NumberFormat = splitFormat[param2];

                // A text-format column wraps its cells; for the first table column, the rows above
                // the data row are unwrapped again.
                if (splitFormat[param2] == "@")
                {
                    cell.WrapText = true;
                    if (j == 0)
                    {
                        // Don't wrap text for first column if it is a count column, or no total rows will be displayed

                        keyRangeParam = GetColumn("A", currentCol - 1 + j) + "1:" + GetColumn("A", currentCol - 1 + j) + Strings.Format(rowOffset - 1, "");

                        // Example: currentCol 1 and rowOffset 5 give "A1:A4", every row above the
                        // data row in the first column.
                        sheetXL.Range[keyRangeParam].WrapText = false;
                    }
                }
                else if (splitFormat[param2] == "$")
                {
                    // "$" has also been written to NumberFormat above; this flag is what later
                    // turns the column's data cells into hyperlinks.
                    linkArray[j] = 1;
                }

                // Val reads a leading number and yields 0 for an empty or non-numeric width, so a
                // bad width does not throw here.
                columnWidth = Conversion.Val(splitFormat[param2 + 1]);

                cell.ColumnWidth = columnWidth;

                // cell.Width is the resulting width in points, so totalWidth is the running table
                // width in points after each column.
                totalWidth = totalWidth + cell.Width;
                // Points per ColumnWidth unit, taken from the first column: 55 points at width 10
                // gives 5.5. It converts leftover points back into ColumnWidth units below.
                if (avgCharWidth == 0)
                    avgCharWidth = cell.Width / columnWidth;

                // increment the column counter, and check that the freeze is in this column
                if (freezeColumn == 0 & totalWidth > freezeWidth)
                {
                    // First column whose running total passes freezeWidth. chartMargin is the
                    // width still free before it, in ColumnWidth units. Example: freezeWidth 300
                    // with five 55-point columns filling 275; the sixth overflows, so chartMargin
                    // = (300 - 275) / 5.5 + 2 ≈ 6.5.
                    freezeColumn = j + currentCol;
                    // add 2 to include the border and the vertical splitter
                    chartMargin = (freezeWidth - (totalWidth - cell.Width)) / avgCharWidth + 2;
                }
            }
            // Two cases: a column overflowed freezeWidth, or the whole table fits and the column
            // just after it takes the rest.
            if (freezeColumn > 0)
            {
                // j never exceeds numColumns - 1, so this test holds whenever a freeze column was
                // found. The container becomes the last column that fit, widened by the free
                // space: width 10 plus 6.5 plus 1 gives 17.5.
                if (numColumns >= freezeColumn - currentCol)
                {
                    // at this point the freezeColumn may be greater than the number of columns, which is why an additional column is used for the end merge
                    // work out the width based off the column instead of the parameter, in case the default width is different

                    freezeColumn = freezeColumn - 1;
                    // add 1 to pad the column
                    chartMargin = sheetXL.Columns[freezeColumn].ColumnWidth + chartMargin + 1;
                }

            }
            else
            {
                // Nothing overflowed, so the column just past the table holds the chart, sized to
                // the unused width. Example: 275 of 300 points used at 5.5 per unit gives 25 / 5.5
                // + 2 ≈ 6.5.
                freezeColumn = numColumns + currentCol;
                chartMargin = (freezeWidth - totalWidth) / avgCharWidth + 2;
            }

            // set the width of the chart container column
            sheetXL.Columns[freezeColumn].ColumnWidth = chartMargin;

            // The title spans row 1 from the first table column to the container column; GetColumn
            // takes 0-based offsets, hence the - 1 on both ends. Example: currentCol 1 and
            // freezeColumn 7 give "A1:G1".
            mergeRange = GetColumn("A", currentCol - 1) + "1:" + GetColumn("A", freezeColumn - 1) + "1";

            // create the report title, on top of the selected columns
            Microsoft.Office.Interop.Excel.Range range = null;

            range = sheetXL.Range[mergeRange];

            range.MergeCells = true;
            range.Value = paramStdName;

            // Walks the key fields from index 9 up to, but not including, the last pipe-separated
            // field. Field 9 lands on row keyRows, field 10 on keyRows + 1, and so on.
            for (; loopOffset < Information.UBound(param, 1); loopOffset++)
            {
                param1 = 0;
                // Each key field splits on '~' into cells written left to right from column A,
                // whatever currentCol is; "Site~North" fills A and B.
                keyValues = Strings.Split(param[(int)loopOffset], "~");

                for (param1 = 0; param1 <= Information.UBound(keyValues, 1); param1++)
                {
                    sheetXL.Cells[keyRows + loopOffset - 9, param1 + 1].Value = keyValues[(int)param1];
                }
            }

            // make the first key cell bold
            if (freezeRows == false)
            {
                Microsoft.Office.Interop.Excel.Font font = default(Microsoft.Office.Interop.Excel.Font);
                font = sheetXL.Cells[keyRows, 1].Font;
                font.Size = 12;
                font.FontStyle = "Bold";
            }

            // set the format of the 'standing' data to text & auto fit lines
            if (numColumns > 0)
            {
                // The header row rowOffset becomes wrapped, centred text before any values go in,
                // so header values are stored as text.
                mergeRange = GetColumn("A", currentCol - 1) + Strings.Format(rowOffset, "") + ":" + GetColumn("A", numColumns) + Strings.Format(rowOffset, "");
                sheetXL.Range[mergeRange].NumberFormat = "@";
                sheetXL.Range[mergeRange].WrapText = true;
                sheetXL.Range[mergeRange].HorizontalAlignment = XlHAlign.xlHAlignCenter;

                // Read position in splitData. It only moves forward, so the columns consume their
                // counts and values strictly in order.
                linkRowStart = 0;

                // input the row data in the loop, row by row.  Also, check whether there are 'additional' links in the data
                for (int i = currentCol; i <= currentCol + numColumns - 1; i++)
                {
                    // Each column's block starts with a cell count, and a non-numeric count
                    // throws. Example: "2|Name|a|0|3|H|x|y" over three columns writes Name and a
                    // to the first column, nothing to the second, and H, x, y to the third.
                    linkColumnRow = Convert.ToInt32(splitData[linkRowStart]);
                    linkRowStart = linkRowStart + 1;

                    // A count of 1 or more makes the first value the header at rowOffset. The
                    // count then drops by one and the remaining values start on the next row. A
                    // count of 0 or less writes nothing for the column.
                    if (linkColumnRow >= 1)
                    {
                        sheetXL.Cells[rowOffset, i].Value = splitData[linkRowStart];
                        linkRowStart = linkRowStart + 1;
                        startRow = rowOffset + 1;
                        linkColumnRow = linkColumnRow - 1;
                    }
                    else
                    {
                        startRow = rowOffset;
                    }

                    if (linkColumnRow > 0)
                    {
                        // In hyperlink columns each value is the link address, and getLinkText
                        // cuts it down to the shown text; the header value written above stays
                        // plain text.
                        if (linkArray[i - currentCol] == 1)
                        {
                            for (long loopOffset1 = startRow; loopOffset1 <= startRow + linkColumnRow - 1; loopOffset1++)
                            {
                                sheetXL.Hyperlinks.Add(sheetXL.Cells[loopOffset1, i], splitData[linkRowStart], "", "", getLinkText(splitData[linkRowStart]));

                                linkRowStart = linkRowStart + 1;
                            }
                        }
                        else
                        {
                            // Other columns take the values as plain cell values, one row each.
                            for (long loopOffset1 = startRow; loopOffset1 <= startRow + linkColumnRow - 1; loopOffset1++)
                            {
                                sheetXL.Cells[loopOffset1, i].Value = splitData[linkRowStart];
                                linkRowStart = linkRowStart + 1;
                            }
                        }
                    }
                }
                // Borders are drawn when more than one row is counted or the border flag is set.
                if (linkCount > 1 | freezeColumnFlag)
                {
                    // Borders cover rows rowOffset to rowOffset + linkCount - 1 across the table
                    // columns. Example: currentCol 1, three columns, rowOffset 5 and linkCount 4
                    // give "A5:C8".
                    mergeRange = GetColumn("A", currentCol - 1) + Strings.Format(rowOffset, "") + ":" + GetColumn("A", numColumns - 1) + Strings.Format(rowOffset + linkCount - 1, "");
                    Microsoft.Office.Interop.Excel.Borders border = default(Microsoft.Office.Interop.Excel.Borders);
                    border = sheetXL.Range[mergeRange].Borders;
                    border.LineStyle = XlLineStyle.xlContinuous;
                    border.Weight = XlBorderWeight.xlThin;
                }
            }
        }

        /// <summary>
        /// Returns the column letters found offset columns to the right of startCol, counting A as
        /// 0. The callers here pass "A", so offset n yields the letters of column n + 1. A startCol
        /// that is empty or longer than two characters yields an empty string.
        /// </summary>
        public string GetColumn(string startCol, int offset)
        {
            string GetColumnRet = default(string);

            string reportColumnLetter = null;
            int reportColumnSize = 0;

            int reportColumn = 0;
            int outOffset = 0;

            int ZColumn = 0;
            int AColumn = 0;

            string tempColumnChr = null;

            char tempOChr = '\0';
            char tempTChr = '\0';

            // Letters are handled as character codes from Asc, relying on A to Z being consecutive
            // codes.
            ZColumn = Strings.Asc("Z");
            AColumn = Strings.Asc("A");

            reportColumnSize = Strings.Len(startCol);
            // The alphabet size, 26, which is the base of the letter numbering.
            outOffset = ZColumn - AColumn + 1;

            if (reportColumnSize >= 1 & reportColumnSize <= 2)
            {
                reportColumn = Strings.Asc(startCol) - AColumn;
                if (reportColumnSize > 1)
                {
                    tempColumnChr = Strings.Mid(startCol, 1, 1);
                    reportColumn = reportColumn * outOffset + Strings.Asc(tempColumnChr) - AColumn;
                }

                // offset the position for links from start
                reportColumn = reportColumn + offset;

                // compute the column letter
                if (reportColumn >= outOffset)
                {
                    // Indices of 26 and up get two letters. Index 27 gives 27 / 26 - 1 = 0, 'A',
                    // and 27 % 26 = 1, 'B', so "AB". Two letters reach up to index 701, "ZZ".
                    tempOChr = Convert.ToChar(reportColumn / outOffset - 1 + AColumn);
                    tempTChr = Convert.ToChar(reportColumn % outOffset + AColumn);

                    reportColumnLetter = new string(new char[] { tempOChr, tempTChr });
                }
                else
                {
                    // Indices 0 to 25 map to a single letter, e.g. 2 to "C".
                    reportColumnLetter = new string(new char[] { (char)(reportColumn + AColumn) });
                }
            }
            else
            {
                reportColumnLetter = "";
            }

            GetColumnRet = reportColumnLetter;

            return GetColumnRet;

        }

        /// <summary>
        /// Creates a scatter-with-lines chart from dataRange on activeSheet and titles its axes. It
        /// then scales the chart so its chart area is about chartWidth by chartHeight points, and
        /// moves its top-left corner one point right of and below chartLeft, chartTop. Series and
        /// axis styling are left to SetAllSeriesAndLegends and SetAxis.
        /// </summary>
        public void AddScatterLinesChart(Microsoft.Office.Interop.Excel._Worksheet activeSheet,
            double chartLeft, double chartTop,
            double chartWidth, double chartHeight,
            string dataRange, string title, string subTitle, string XAxisTitle, string YAxisTitle)
        {
            double scaleWidth = default;
            double scaleHeight = default;
            string chartName = default;
            string sheetName = default;

            // variables for charting routines
            Microsoft.Office.Interop.Excel._Chart dataChart = default;

            // initial settings
            scaleWidth = 1;
            scaleHeight = 1;
            sheetName = activeSheet.Name;

            // Charts.Add makes a new chart sheet; Location then moves that chart onto sheetName as
            // an embedded chart object.
            dataChart = m_ExcelApp.Charts.Add();

            chartName = dataChart.Name;

            dataChart.Location(XlChartLocation.xlLocationAsObject, sheetName);

            // bug fix - the above instruction causes an access violation - but doesn't prevent the check below

            System.Threading.Thread.Sleep(100);

            // If Excel reports no active chart after the move, the sheet's first chart object is
            // activated, so that ActiveChart can be read below.
            if (m_ExcelApp.ActiveChart == null)
            {
                activeSheet.ChartObjects(1).Activate();
            }

            // The chart is taken from ActiveChart rather than from the reference returned by
            // Charts.Add, so the embedded chart is the one styled below.
            dataChart = m_ExcelApp.ActiveChart;

            // The embedded chart's Name is taken to start with the sheet name and one separator
            // character; dropping them leaves the shape name used by Shapes.Item. Example: sheet
            // "Data" and chart name "Data Chart 3" give "Chart 3".
            chartName = Strings.Right(dataChart.Name, Strings.Len(dataChart.Name) - Strings.Len(sheetName) - 1);

            // add all the information for the chart
            dataChart.ChartType = XlChartType.xlXYScatterLines;
            // xlColumns reads dataRange column by column into series.
            dataChart.SetSourceData(activeSheet.Range[dataRange], XlRowCol.xlColumns);

            dataChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).HasTitle = true;
            dataChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).AxisTitle.Text = XAxisTitle;

            dataChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary).HasTitle = true;
            dataChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary).AxisTitle.Text = YAxisTitle;

            // Scale factors are the target size over the current chart area size, e.g. a 480-point
            // target on a 240-point area gives 2. A zero size leaves the factor at 1.
            if (dataChart.ChartArea != null)
            {
                // repeat until the data size is equal to the shape size
                if (dataChart.ChartArea.Width > 0)
                    scaleWidth = chartWidth / dataChart.ChartArea.Width;

                if (dataChart.ChartArea.Height > 0)
                    scaleHeight = chartHeight / dataChart.ChartArea.Height;
            }

            // readjust the shape so that it keeps within the shape (little buggy for small scaling)
            Microsoft.Office.Interop.Excel.Shape shape = activeSheet.Shapes.Item(chartName);
            // msoFalse scales relative to the current size, and the top-left anchor keeps that
            // corner in place while width and height change.
            shape.ScaleWidth((float)(scaleWidth), MsoTriState.msoFalse, MsoScaleFrom.msoScaleFromTopLeft);
            shape.ScaleHeight((float)(scaleHeight), MsoTriState.msoFalse, MsoScaleFrom.msoScaleFromTopLeft);

            // IncrementLeft moves by a delta, so this shifts the shape to chartLeft + 1. Left 200
            // with chartLeft 50 gives a move of -149, ending at 51. Top is handled the same way.
            shape.IncrementLeft(-(float)(shape.Left - 1f - chartLeft));
            shape.IncrementTop(-(float)(shape.Top - 1f - chartTop));
            // Free floating keeps the chart's size and position fixed when the cells under it are
            // resized or moved.
            shape.Placement = XlPlacement.xlFreeFloating;

            // make further fine adjustments
            dataChart.Legend.Border.LineStyle = XlLineStyle.xlLineStyleNone;
            dataChart.ChartArea.Border.Weight = XlBorderWeight.xlHairline;
            dataChart.ChartArea.Border.LineStyle = XlLineStyle.xlLineStyleNone;
            dataChart.ChartArea.Interior.ColorIndex = XlColorIndex.xlColorIndexAutomatic;

            dataChart.PlotArea.Border.ColorIndex = 1;
            dataChart.PlotArea.Border.Weight = XlBorderWeight.xlThin;
            dataChart.PlotArea.Border.LineStyle = XlLineStyle.xlContinuous;
            dataChart.PlotArea.Interior.ColorIndex = 2;
            dataChart.PlotArea.Interior.PatternColorIndex = 1;
            dataChart.PlotArea.Interior.Pattern = XlPattern.xlPatternSolid;

            // The cast is needed because SetChartTitle takes the Chart interface while the chart
            // is held as _Chart.
            SetChartTitle((Microsoft.Office.Interop.Excel.Chart)dataChart, title, subTitle);

        }

        /// <summary>
        /// Sets a two-line title: title, a line feed, then subTitle. Characters counts from 1, so
        /// characters 1 to Len(title) become bold 14-point Arial, and everything from the line feed
        /// onward becomes regular 12-point Arial. Example: "Run" and "A" give "Run\nA", with
        /// characters 1 to 3 in bold.
        /// </summary>
        public void SetChartTitle(Microsoft.Office.Interop.Excel.Chart activeChart, string title, string subTitle)
        {
            activeChart.HasTitle = true;
            activeChart.ChartTitle.Select();

            activeChart.ChartTitle.Characters.Text = title + Strings.Chr(10) + subTitle;
            // AutoScaleFont is turned off before the sizes are set, so the chosen sizes stay fixed
            // when the chart is resized.
            activeChart.ChartTitle.AutoScaleFont = false;

            Microsoft.Office.Interop.Excel.Font ActiveDocument = activeChart.ChartTitle.Characters[1, Strings.Len(title)].Font;

            ActiveDocument.Name = "Arial";
            ActiveDocument.FontStyle = "Bold";
            ActiveDocument.Size = 14;

            Microsoft.Office.Interop.Excel.Font ActiveDocument1 = activeChart.ChartTitle.Characters[Strings.Len(title) + 1, Strings.Len(title) + Strings.Len(subTitle) + 1].Font;

            ActiveDocument1.Name = "Arial";
            ActiveDocument1.FontStyle = "Regular";
            ActiveDocument1.Size = 12;

        }

        /// <summary>
        /// Styles the series of the first chart object on the sheet at index splitParam[0] in the
        /// active workbook. The first eight fields are that sheet number, the legend, no-legend and
        /// error-bar flags, two boundary settings, and the first and last data rows. One block per
        /// series follows, matched in order to series 1, 2, 3: name, X column, Y column, error
        /// column or "0", and, when the legend flag is set, marker code, line style, line width,
        /// and red, green and blue values.
        /// </summary>
        public void SetAllSeriesAndLegends(string param)
        {
            string[] splitParam = null;
            string tempRefStr = null;

            bool bLegend = false;
            bool bLegendIsCategory = false; // indicates that the legend is used as the X-Axis (HWIL Response Graph)
            bool bNoLegend = false;
            bool bErrorYBars = false;
            int seriesCounter = 0;
            int tempOffset = 0;
            int worksheetNumber = 0;

            Microsoft.Office.Interop.Excel.Series tempSeries = null;

            string seriesOffsetStr = null;
            string errorBarsRangeStart = null;

            Microsoft.Office.Interop.Excel.Range tempRangeObj = null;
            Microsoft.Office.Interop.Excel.Range tempRangeObj2 = null;

            Microsoft.Office.Interop.Excel.Worksheet activeSheet = null;
            Microsoft.Office.Interop.Excel.Chart activeChart = null;

            long formatting = 0;
            long lineStyle = 0;
            int gapFormat = 0;

            // split the string for parameters and data up
            splitParam = Strings.Split(param, "|");

            // extract the parameters
            tempOffset = 1;
            worksheetNumber = Convert.ToInt32(splitParam[0]);
            bLegend = Convert.ToBoolean(splitParam[tempOffset]);
            bNoLegend = Convert.ToBoolean(splitParam[tempOffset + 1]);
            bErrorYBars = Convert.ToBoolean(splitParam[tempOffset + 2]);

            // boundary and formatting settings - not currently used but stored for future
            _ = splitParam[tempOffset + 3];

            Convert.ToInt32(splitParam[tempOffset + 4]);

            // Row numbers held as text: the first and last data rows, which every column letter
            // below is combined with, as in "B5:B20".
            seriesOffsetStr = splitParam[tempOffset + 5];
            errorBarsRangeStart = splitParam[tempOffset + 6];

            // interpret boundary settings
            tempOffset = tempOffset + 7;

            // ///////////////////////////////////////////////////////////////////////
            // format all the series in the sheet
            // ///////////////////////////////////////////////////////////////////////

            activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)m_ExcelApp.ActiveWorkbook.Sheets[worksheetNumber];
            // Only the first chart object on the sheet is styled. Its series must already exist,
            // one per block, for SeriesCollection to return them.
            activeChart = activeSheet.ChartObjects(1).Chart;

            seriesCounter = 0;

            // loop, until the number of series parameters is reached
            while (!(tempOffset >= Information.UBound(splitParam, 1) | Strings.Len(splitParam[tempOffset]) <= 0))
            {
                // The loop stops once the read position reaches the last field or lands on an
                // empty field, so a trailing pipe ends the list. seriesCounter ties the n-th block
                // to series n.
                seriesCounter = seriesCounter + 1;
                tempSeries = (Microsoft.Office.Interop.Excel.Series)activeChart.SeriesCollection(seriesCounter);

                // Series names come from the block only when the legend or no-legend flag is set;
                // otherwise the chart keeps its own names.
                if (bLegend | bNoLegend)
                {
                    tempSeries.Name = splitParam[tempOffset];
                }

                // * Y Values ///////////////////////////////////////////////////

                tempRefStr = splitParam[tempOffset + 1] + seriesOffsetStr + ":" + splitParam[tempOffset + 1] + errorBarsRangeStart;
                // The X range comes from the block's first column letter and the Y range from the
                // second, both over the shared row span.
                tempRangeObj = activeSheet.Range[tempRefStr];

                tempRefStr = splitParam[tempOffset + 2] + seriesOffsetStr + ":" + splitParam[tempOffset + 2] + errorBarsRangeStart;

                tempRangeObj2 = activeSheet.Range[tempRefStr];

                // With error bars on, a series whose X or Y range has no non-empty cells (CountA
                // of 0) is treated as a category entry: it gets X values only.
                if (bErrorYBars & (m_ExcelApp.WorksheetFunction.CountA(tempRangeObj) == 0.0 | m_ExcelApp.WorksheetFunction.CountA(tempRangeObj2) == 0.0))
                {
                    // if the date range is empty or it is a legend value
                    bLegendIsCategory = true;
                }
                else
                {
                    bLegendIsCategory = false;
                }

                tempRefStr = splitParam[tempOffset + 1] + seriesOffsetStr + ":" + splitParam[tempOffset + 1] + errorBarsRangeStart;

                // sets the X axis (Categories) to a worksheet range
                tempSeries.XValues = activeSheet.Range[tempRefStr];

                if (bLegendIsCategory)
                {
                    // A category block always counts as 10 fields, whatever the legend flag, so
                    // the next block starts 10 fields on.
                    tempOffset = tempOffset + 10;
                }
                else
                {
                    tempRefStr = splitParam[tempOffset + 2] + seriesOffsetStr + ":" + splitParam[tempOffset + 2] + errorBarsRangeStart;

                    tempSeries.Values = activeSheet.Range[tempRefStr];

                    // * Error Bars  ///////////////////////////////////////////////////

                    // add error bars if required
                    if (splitParam[tempOffset + 3] != "0")
                    {
                        // if there is an error bar, then the value should always be a number, so convert it now
                        if (!bErrorYBars)
                        {
                            // The range starts and ends on the first data row, so only that one
                            // cell of the error column is set to 0.
                            tempRefStr = splitParam[tempOffset + 3] + seriesOffsetStr + ":" + splitParam[tempOffset + 3] + seriesOffsetStr;
                            activeSheet.Range[tempRefStr].Value = 0.0;
                        }

                        tempRefStr = splitParam[tempOffset + 3] + seriesOffsetStr + ":" + splitParam[tempOffset + 3] + errorBarsRangeStart;

                        tempRangeObj = activeSheet.Range[tempRefStr];

                        // Custom Y error bars take the same range for the plus and minus amounts,
                        // so each point gets symmetric bars sized by its own cell.
                        tempSeries.ErrorBar(XlErrorBarDirection.xlY, XlErrorBarInclude.xlErrorBarIncludeBoth, XlErrorBarType.xlErrorBarTypeCustom, tempRangeObj, tempRangeObj);

                        // add end cap if error bars
                        tempSeries.ErrorBars.EndStyle = XlEndStyleCap.xlCap;
                    }

                    // ///////////////////////////////////////////////////
                    // series formatting
                    // ///////////////////////////////////////////////////

                    tempOffset = tempOffset + 4;

                    // * Special Formatting - Graph Markers etc​ ///////////////////////////////////////////////////

                    if (bLegend)
                    {
                        // marker style (an empty field, a style the view cannot map, leaves Excel's: Val gives 0)
                        formatting = (long)Conversion.Val(splitParam[tempOffset]);

                        // Codes 10 and 8 both give a circle marker; only code 10 later becomes a
                        // filled size-2 marker in the series colour.
                        if (formatting == -4142)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleNone;
                        }
                        else if (formatting == -4168)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleX;
                        }
                        else if (formatting == 10)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleCircle;
                        }
                        else if (formatting == 9)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStylePlus;
                        }
                        else if (formatting == 3)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleTriangle;
                        }
                        else if (formatting == 1)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleSquare;
                        }
                        else if (formatting == 8)
                        {
                            tempSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleCircle;
                        }

                        var tempBorder = tempSeries.Border;

                        // line width
                        if (Strings.Len(splitParam[tempOffset + 2]) > 0)
                        {
                            // An empty width field keeps the current weight; a non-empty one must
                            // be an integer or Convert throws.
                            tempBorder.Weight = Convert.ToInt64(splitParam[tempOffset + 2]);
                        }

                        // line style
                        lineStyle = Convert.ToInt64(splitParam[tempOffset + 1]);

                        // Unlike the width, the style field must hold an integer. An unlisted code
                        // leaves the line style as it was. Code -4142 removes the line, sets a
                        // hairline weight, and also keeps the colour off the border below.
                        if (lineStyle == 1)
                        {
                            tempBorder.LineStyle = XlLineStyle.xlContinuous;
                        }
                        else if (lineStyle == -4118)
                        {
                            tempBorder.LineStyle = XlLineStyle.xlDot;
                        }
                        else if (lineStyle == -4115)
                        {
                            tempBorder.LineStyle = XlLineStyle.xlDash;
                        }
                        else if (lineStyle == 4)
                        {
                            tempBorder.LineStyle = XlLineStyle.xlDashDot;
                        }
                        else if (lineStyle == -4142)
                        {
                            tempBorder.Weight = XlBorderWeight.xlHairline;
                            tempBorder.LineStyle = XlLineStyle.xlLineStyleNone;
                        }

                        // * Series  Border and Marker Colours  ///////////////////////////////////////////////////

                        tempOffset = tempOffset + 3;

                        // process colours
                        if (Conversion.Val(splitParam[tempOffset]) >= 0)
                        {
                            // Colours apply only when the red field reads as 0 or more, so a
                            // negative red such as -1 keeps Excel's colours. RGB packs the values
                            // as red + green * 256 + blue * 65536, so 0, 0, 255 gives 16711680.
                            gapFormat = Information.RGB(Convert.ToInt32(splitParam[tempOffset]), Convert.ToInt32(splitParam[tempOffset + 1]), Convert.ToInt32(splitParam[tempOffset + 2]));

                            // Border
                            var tempBorder1 = tempSeries.Border;

                            if (lineStyle != -4142L)
                            {
                                tempBorder1.Color = gapFormat;
                            }

                            // Marker
                            var tempSeries1 = tempSeries;

                            // Code 10 gets a size-2 marker filled and outlined in the series
                            // colour. Every other style except none gets a black outline (colour
                            // 0) with a fill in the series colour.
                            if (formatting == 10L)
                            {
                                tempSeries1.MarkerForegroundColor = gapFormat;
                                tempSeries1.MarkerBackgroundColor = gapFormat;
                                tempSeries1.MarkerSize = 2;
                            }
                            else if (formatting != -4142L)
                            {
                                tempSeries1.MarkerForegroundColor = 0;
                                tempSeries1.MarkerBackgroundColor = gapFormat;
                            }
                        }

                        // Skips the three colour fields, so a legend block spans 10 fields in all:
                        // 4 for the name and columns, 3 for marker, style and width, and 3 for
                        // colour.
                        tempOffset = tempOffset + 3;
                    }
                }

            }

            // make the legend smaller
            activeChart.Legend.Font.Size = 10;
        }

        /// <summary>
        /// Returns the part of linkString after its last '/', ignoring a '/' in the final position;
        /// with no such '/', the whole string comes back. It provides the shown text of hyperlinks.
        /// Example: "docs/run/report.pdf" gives "report.pdf", and "a/b/" gives "b/".
        /// </summary>
        public string getLinkText(string linkString)
        {
            string getLinkTextRet = default(string);
            string tempLinkName = null;
            int findOffset = 0;
            bool bFoundOffset = false;

            bFoundOffset = false;

            // Scans 1-based positions from Len - 1 down to 1, and running out leaves findOffset at
            // 0. An empty or one-character string skips the loop.
            findOffset = Strings.Len(linkString) - 1;

            while (!bFoundOffset & findOffset > 0)
            {
                if (Strings.Mid(linkString, findOffset, 1) == "/")
                {
                    bFoundOffset = true;
                }
                else
                {
                    findOffset = findOffset - 1;
                }
            }

            if (findOffset <= 0)
            {
                tempLinkName = linkString;
            }
            else
            {
                // The length Len - findOffset + 1 reaches past the end, and Mid returns only what
                // is there, so the result is everything after the '/'.
                tempLinkName = Strings.Mid(linkString, findOffset + 1, Strings.Len(linkString) - findOffset + 1);
            }

            getLinkTextRet = tempLinkName;

            return getLinkTextRet;

        }

        /// <summary>
        /// Adds one hyperlink from "sheet|address|row|column". The sheet is looked up by name, the
        /// cell by 1-based row and column, and the shown text is getLinkText of the address.
        /// Example: "Data|files/a.pdf|3|2" links cell B3 on sheet Data with the text "a.pdf".
        /// </summary>
        public void SetHyperlink(string param)
        {
            string[] splitParam = default;
            splitParam = Strings.Split(param, "|");

            Microsoft.Office.Interop.Excel.Worksheet sheetXL = null;
            sheetXL = (Microsoft.Office.Interop.Excel.Worksheet)m_ExcelApp.Sheets[splitParam[0]];

            sheetXL.Hyperlinks.Add(sheetXL.Cells[Convert.ToInt32(splitParam[2]), Convert.ToInt32(splitParam[3])], splitParam[1], "", "", getLinkText(splitParam[1]));
        }

        /// <summary>
        /// Turns existing cell text into hyperlinks from "sheet|row|col|col|...". Each column field
        /// is a 0-based offset from A, so "Data|4|0|2" handles A4 and C4. Text longer than one
        /// character becomes both the link address and, through getLinkText, the shown text.
        /// </summary>
        public void FormatHyperlinks(string param)
        {
            // split the string for parameters
            string[] splitParam = default;
            string tempLinkName = default;

            string tempRangeStr = default;
            int paramOffset = default;

            splitParam = Strings.Split(param, "|");

            Microsoft.Office.Interop.Excel.Range tempRange = default;

            Microsoft.Office.Interop.Excel.Worksheet sheetXL = null;

            // set the links by searching the worksheets for the links instead of needed specific variables
            paramOffset = 2;

            while (paramOffset <= Information.UBound(splitParam, 1))
            {
                // Builds a one-cell reference such as "C4:C4" from the column letters and the
                // shared row.
                tempRangeStr = GetColumn("A", Convert.ToInt32(splitParam[paramOffset])) + splitParam[1];

                tempRangeStr = tempRangeStr + ":" + tempRangeStr;

                sheetXL = (Microsoft.Office.Interop.Excel.Worksheet)m_ExcelApp.Sheets[splitParam[0]];

                tempRange = sheetXL.Range[tempRangeStr];
                // The cell must hold text or be empty. An empty cell gives null, whose Len is 0,
                // so it is skipped below.
                tempLinkName = (string)tempRange.Value;

                if (Strings.Len(tempLinkName) > 1)
                {
                    sheetXL.Hyperlinks.Add(tempRange, tempLinkName, "", "", getLinkText(tempLinkName));
                }
                paramOffset = paramOffset + 1;
            }
        }

        /// <summary>
        /// Fills one cell of the active sheet from "colour|cell". The colour is parsed in the
        /// current culture and used as an Excel colour value, and the cell is any address Range
        /// accepts, such as "B3". The cell is selected first and styled through Selection, so the
        /// active sheet's selection moves to it.
        /// </summary>
        public void ColouriseCell(string param)
        {
            // colour values
            double ColourValue = double.Parse(param.Split('|')[0]);
            String CellId = param.Split('|')[1];

            Microsoft.Office.Interop.Excel.Worksheet sheetXL = null;
            sheetXL = m_ExcelApp.ActiveSheet;
            sheetXL.Range[CellId].Select();
            dynamic xlSelectedInterior = null;
            xlSelectedInterior = m_ExcelApp.Selection.Interior;

            xlSelectedInterior.Pattern = 1;           // xlSolid
            xlSelectedInterior.PatternColorIndex = XlColorIndex.xlColorIndexAutomatic;
            xlSelectedInterior.Color = ColourValue;
        }

        public void SetAxis(Microsoft.Office.Interop.Excel._Chart chart, string param)
        {
            // for each axis 13 fields: number format, font, font size, offline mode, reverse order, gridline count,
            // log scale, minimum, maximum, gridline colour, title font size, title, title orientation; the x axis, the
            // y1 axis (if there is one), then, for y2 plots, the number of the first y2 series, their count, the y2 axis
            string[] splitParam = Strings.Split(param, "|");
            // fieldCount is the last index, one below the number of fields, so a layout matches
            // the tests below when one field follows its last axis block. Example: x and y1 with a
            // trailing pipe make 27 fields, and 26 - 13 = 13.
            int fieldCount = Information.UBound(splitParam, 1);
            int tempOffset = 0;

            // The x axis block always comes first, at field 0, and is always applied.
            SetAxisFields((Microsoft.Office.Interop.Excel.Axis)chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary), splitParam, tempOffset);
            tempOffset = tempOffset + 13;

            // a y1 axis is there when 13 fields (y1 alone) or 28 fields (y1 and y2) are left
            if (fieldCount - tempOffset == 13 | fieldCount - tempOffset == 28)
            {
                // An x axis followed only by y2 settings leaves 15, so y1 is skipped and the y2
                // block is read right after the x fields.
                SetAxisFields((Microsoft.Office.Interop.Excel.Axis)chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary), splitParam, tempOffset);
                tempOffset = tempOffset + 13;
            }

            // the y2 plots' series go onto the secondary axis
            if (fieldCount - tempOffset == 15)
            {
                // Series y2Start to y2Start + y2Count - 1 move to the secondary group; 3 and 2
                // move series 3 and 4. Moving them first gives the chart the secondary value axis
                // that Axes returns below.
                int y2Start = Convert.ToInt32(splitParam[tempOffset]);
                int y2Count = Convert.ToInt32(splitParam[tempOffset + 1]);

                for (int seriesIndex = y2Start; seriesIndex < y2Start + y2Count; seriesIndex++)
                {
                    ((Microsoft.Office.Interop.Excel.Series)chart.SeriesCollection(seriesIndex)).AxisGroup = XlAxisGroup.xlSecondary;
                }

                // The y2 axis block starts after its two series fields.
                SetAxisFields((Microsoft.Office.Interop.Excel.Axis)chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlSecondary), splitParam, tempOffset + 2);
            }
        }

        /// <summary>
        /// Applies one 13-field axis block starting at tempOffset, using its reverse, gridline
        /// count, log, minimum, maximum, gridline colour and title fields. Minimum and maximum
        /// parse with the invariant culture, so "0.5" works whatever the system locale.
        /// </summary>
        private void SetAxisFields(Microsoft.Office.Interop.Excel.Axis axis, string[] splitParam, int tempOffset)
        {
            bool reverseOrder = Convert.ToBoolean(splitParam[tempOffset + 4]);
            // Val makes an empty or non-numeric gridline count 0, which gives a major unit equal
            // to the whole range.
            double gridLines = Conversion.Val(splitParam[tempOffset + 5]);
            bool log10 = Convert.ToBoolean(splitParam[tempOffset + 6]);
            double minimum = Convert.ToDouble(splitParam[tempOffset + 7], System.Globalization.CultureInfo.InvariantCulture);
            double maximum = Convert.ToDouble(splitParam[tempOffset + 8], System.Globalization.CultureInfo.InvariantCulture);

            // scaling: the major unit divides the range into gridline count + 1 parts (linear axes only)
            axis.ScaleType = log10 ? XlScaleType.xlScaleLogarithmic : XlScaleType.xlScaleLinear;
            axis.MinimumScale = minimum;
            axis.MaximumScale = maximum;
            // Units are left to Excel on log axes and when minimum equals maximum, where the
            // division would give a unit of 0. Example: 0 to 100 with 4 gridlines gives a major
            // unit of 20 and a minor unit of 4.
            if (!log10 & maximum != minimum)
            {
                axis.MajorUnit = Math.Abs(maximum - minimum) / (gridLines + 1.0);
                axis.MinorUnit = axis.MajorUnit / 5.0;
            }
            axis.ReversePlotOrder = reverseOrder;

            // gridlines in the axis colour
            axis.HasMajorGridlines = true;
            // The gridline colour field is an integer colour value and must parse as one.
            axis.MajorGridlines.Border.Color = Convert.ToInt32(splitParam[tempOffset + 9]);

            // title
            axis.HasTitle = true;
            axis.AxisTitle.Text = splitParam[tempOffset + 11];
        }
    }
}
