// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): worksheets, their cells (values, colours, number
// formats) and columns in memory, ranges over them, shapes and hyperlinks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;

        internal readonly _Workbook m_workbook;
        internal readonly Dictionary<long, Cell> m_cells = new Dictionary<long, Cell>();
        internal readonly Dictionary<int, double> m_columnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, string> m_columnFormats = new Dictionary<int, string>();
        internal readonly List<Range> m_mergedRanges = new List<Range>();
        internal double m_standardWidth = 8.43;

        internal _Worksheet(_Workbook workbook, string name)
        {
            m_workbook = workbook;
            Name = name;
            Shapes = new Shapes(this);
            Hyperlinks = new Hyperlinks(this);
        }

        public string Name { get; set; }

        public Application Application
        {
            get { return m_workbook.Application; }
        }

        public PageSetup PageSetup { get; } = new PageSetup();

        public Shapes Shapes { get; }

        public Hyperlinks Hyperlinks { get; }

        /// <summary>The height of a row in points (from the workbook's file).</summary>
        public double StandardHeight { get; internal set; } = 15;

        /// <summary>All cells; Cells[row, column] is a cell, Columns[n] a column, Range["A1:B2"] a range.</summary>
        public Range Cells
        {
            // Cells[n] here is the whole column n, where Excel's Cells(n) is the nth cell counting
            // along the rows; Columns[n] gives the column as in Excel.
            get { return new Range(this, 1, 1, MaxRows, MaxColumns); }
        }

        public Range Columns
        {
            get { return Cells; }
        }

        public Range Range
        {
            // Range["A1"] works as in Excel, but Range["A1", "B2"] reaches the row and column
            // indexer, which reads its arguments as numbers, where Excel takes them as the two
            // corners.
            get { return Cells; }
        }

        /// <summary>The range of an address ("B3", "A1:C4", "A:A"), or from the first cell to the second.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = Address(Convert.ToString(Cell1));
            if (Cell2 == null || Cell2 is Missing)
            {
                return first;
            }
            Range second = Address(Convert.ToString(Cell2));
            return new Range(this, Math.Min(first.m_row1, second.m_row1), Math.Min(first.m_column1, second.m_column1),
                             Math.Max(first.m_row2, second.m_row2), Math.Max(first.m_column2, second.m_column2));
        }

        /// <summary>All chart objects (no index) or the one with the number (from 1).</summary>
        public dynamic ChartObjects(object Index)
        {
            ChartObjects charts = new ChartObjects(Shapes.m_shapes.OfType<ChartObject>().ToList());
            return Index == null || Index is Missing ? (object)charts : charts.Item(Index);
        }

        public void Activate()
        {
            m_workbook.ActiveSheet = this;
            m_workbook.Application.ActiveWorkbook = (Workbook)m_workbook;
        }

        /// <summary>Copies the sheet (its cells and columns) behind After and makes the copy the active sheet.</summary>
        public void Copy(object Before, object After)
        {
            Worksheet copy = new Worksheet(m_workbook, Name + " (2)") { StandardHeight = StandardHeight, m_standardWidth = m_standardWidth };
            foreach (KeyValuePair<long, Cell> cell in m_cells)
            {
                copy.m_cells[cell.Key] = cell.Value.Copy();
            }
            foreach (KeyValuePair<int, double> width in m_columnWidths)
            {
                copy.m_columnWidths[width.Key] = width.Value;
            }
            foreach (KeyValuePair<int, string> format in m_columnFormats)
            {
                copy.m_columnFormats[format.Key] = format.Value;
            }
            List<object> sheets = m_workbook.Sheets.m_sheets;
            // Before is ignored: without a worksheet as After, the copy goes just ahead of this
            // sheet, where Excel puts it ahead of Before and, with neither given, into a new
            // workbook; merged cells and shapes are not copied.
            sheets.Insert(After is _Worksheet ? sheets.IndexOf(After) + 1 : sheets.IndexOf(this), copy);
            copy.Activate();
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter, object PrintToFile, object Collate, object PrToFileName)
        {
            // Printing always throws here, where Excel prints the sheet.
            throw new NotSupportedException("The Excel stand-in has no printer");
        }

        internal Range Address(string address)
        {
            // Only A1-style cell and column addresses are taken; names, row ranges such as "1:3"
            // and R1C1 addresses throw here, though Excel accepts them.
            Match match = Regex.Match(address.Replace("$", "").ToUpperInvariant(), @"^([A-Z]+)(\d*)(?::([A-Z]+)(\d*))?$");
            if (!match.Success)
            {
                throw new ArgumentException("Not a range address: " + address);
            }
            int column1 = ColumnNumber(match.Groups[1].Value);
            int column2 = match.Groups[3].Success ? ColumnNumber(match.Groups[3].Value) : column1;
            bool wholeColumns = match.Groups[2].Value.Length == 0;
            int row1 = wholeColumns ? 1 : int.Parse(match.Groups[2].Value);
            int row2 = wholeColumns ? MaxRows : match.Groups[4].Value.Length > 0 ? int.Parse(match.Groups[4].Value) : row1;
            return new Range(this, Math.Min(row1, row2), Math.Min(column1, column2), Math.Max(row1, row2), Math.Max(column1, column2));
        }

        private static int ColumnNumber(string letters)
        {
            return letters.Aggregate(0, (n, c) => n * 26 + (c - 'A' + 1));
        }

        internal static long Key(int row, int column)
        {
            return ((long)row << 16) + column;
        }

        internal Cell GetCell(int row, int column, bool create)
        {
            Cell cell;
            if (!m_cells.TryGetValue(Key(row, column), out cell) && create)
            {
                m_cells[Key(row, column)] = cell = new Cell();
            }
            return cell;
        }

        /// <summary>The number format of the cell, else of its column.</summary>
        internal string NumberFormat(int row, int column)
        {
            Cell cell = GetCell(row, column, false);
            string format;
            return cell != null && cell.NumberFormat != null ? cell.NumberFormat : m_columnFormats.TryGetValue(column, out format) ? format : "General";
        }

        /// <summary>The width of a column in characters.</summary>
        internal double ColumnWidth(int column)
        {
            double width;
            return m_columnWidths.TryGetValue(column, out width) ? width : m_standardWidth;
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook workbook, string name) : base(workbook, name)
        {
        }
    }

    /// <summary>What a cell holds: a number, text or a truth value (null when empty), its fill colour (0xBBGGRR) and
    /// number format; a hyperlink's address.</summary>
    internal class Cell
    {
        public object Value;
        public int? Color;
        public string NumberFormat;
        public string Hyperlink;

        public Cell Copy()
        {
            return (Cell)MemberwiseClone();
        }
    }

    public class Range
    {
        internal readonly _Worksheet m_sheet;
        internal readonly int m_row1, m_column1, m_row2, m_column2;

        internal Range(_Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            m_sheet = sheet;
            m_row1 = row1;
            m_column1 = column1;
            m_row2 = row2;
            m_column2 = column2;
        }

        /// <summary>The cell at the row and column, counted from the range's first cell (1, 1); setting it sets its value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = m_row1 + Convert.ToInt32(RowIndex) - 1, column = m_column1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(m_sheet, row, column, row, column);
            }
            set
            {
                this[RowIndex, ColumnIndex].Value = value;
            }
        }

        /// <summary>An address on the sheet ("A1:B2"), or the range's column with the number (Columns[n]).</summary>
        public dynamic this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    return m_sheet.Address((string)Index);
                }
                int column = m_column1 + Convert.ToInt32(Index) - 1;
                return new Range(m_sheet, m_row1, column, m_row2, column);
            }
        }

        public Worksheet Worksheet
        {
            get { return (Worksheet)m_sheet; }
        }

        public int Row
        {
            get { return m_row1; }
        }

        public int Column
        {
            get { return m_column1; }
        }

        /// <summary>The number of cells.</summary>
        public int Count
        {
            get { return (m_row2 - m_row1 + 1) * (m_column2 - m_column1 + 1); }
        }

        /// <summary>The value of a single cell, or the values of the rows and columns as object[,] (from 1).</summary>
        public object Value
        {
            get
            {
                if (m_row1 == m_row2 && m_column1 == m_column2)
                {
                    Cell cell = m_sheet.GetCell(m_row1, m_column1, false);
                    return cell == null ? null : cell.Value;
                }
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { m_row2 - m_row1 + 1, m_column2 - m_column1 + 1 }, new[] { 1, 1 });
                foreach (int row in Rows())
                {
                    foreach (int column in ColumnNumbers())
                    {
                        Cell cell = m_sheet.GetCell(row, column, false);
                        values[row - m_row1 + 1, column - m_column1 + 1] = cell == null ? null : cell.Value;
                    }
                }
                return values;
            }
            set
            {
                Array values = value as Array;
                if (values != null && values.Rank == 2)
                {
                    // the part of the array that the range covers goes into its cells
                    int rows = Math.Min(m_row2 - m_row1 + 1, values.GetLength(0)), columns = Math.Min(m_column2 - m_column1 + 1, values.GetLength(1));
                    for (int r = 0; r < rows; r++)
                    {
                        for (int c = 0; c < columns; c++)
                        {
                            SetValue(m_row1 + r, m_column1 + c, values.GetValue(values.GetLowerBound(0) + r, values.GetLowerBound(1) + c));
                        }
                    }
                    return;
                }
                if ((bool)MergeCells)
                {
                    // merged cells show the value of their first cell
                    SetValue(m_row1, m_column1, value);
                    return;
                }
                foreach (int row in Rows())
                {
                    foreach (int column in ColumnNumbers())
                    {
                        SetValue(row, column, value);
                    }
                }
            }
        }

        public object Value2
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>A cell takes a number, text or truth value; text that reads as a number becomes one (as Excel
        /// takes an entry) unless the cell is formatted as text ("@"); empty text empties the cell.</summary>
        private void SetValue(int row, int column, object value)
        {
            double number;
            string text = value as string;
            if (text != null && m_sheet.NumberFormat(row, column) != "@"
                && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                value = number;
            }
            else if (value != null && !(value is string) && !(value is bool))
            {
                value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            m_sheet.GetCell(row, column, true).Value = text == "" ? null : value;
        }

        public object NumberFormat
        {
            get { return m_sheet.NumberFormat(m_row1, m_column1); }
            set
            {
                if (WholeColumns)
                {
                    foreach (int column in ColumnNumbers())
                    {
                        m_sheet.m_columnFormats[column] = (string)value;
                    }
                    foreach (Cell cell in ExistingCells())
                    {
                        cell.NumberFormat = null;
                    }
                    return;
                }
                foreach (int row in Rows())
                {
                    foreach (int column in ColumnNumbers())
                    {
                        m_sheet.GetCell(row, column, true).NumberFormat = (string)value;
                    }
                }
            }
        }

        /// <summary>The width of the (first) column in characters; setting it sets every column of the range.</summary>
        public object ColumnWidth
        {
            get { return m_sheet.ColumnWidth(m_column1); }
            set
            {
                foreach (int column in ColumnNumbers())
                {
                    m_sheet.m_columnWidths[column] = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>The width in points: a character is 7 pixels, a column has 5 pixels of margin, a pixel is 0.75 points.</summary>
        public double Width
        {
            get { return ColumnNumbers().Sum(c => (m_sheet.ColumnWidth(c) * 7 + 5) * 0.75); }
        }

        public object MergeCells
        {
            // True only when a merged range starts at this range's first cell, so a cell inside a
            // merged area but off its corner gives false here, where Excel gives true.
            get { return m_sheet.m_mergedRanges.Any(r => r.m_row1 == m_row1 && r.m_column1 == m_column1); }
            set
            {
                if (Convert.ToBoolean(value))
                {
                    m_sheet.m_mergedRanges.Add(this);
                }
                else
                {
                    m_sheet.m_mergedRanges.RemoveAll(r => r.m_row1 == m_row1 && r.m_column1 == m_column1);
                }
            }
        }

        /// <summary>
        /// WrapText, HorizontalAlignment, Borders and Font live only on this Range object, and each
        /// indexer call makes a new one, so these settings are neither read back from the cells nor
        /// saved, unlike Excel.
        /// </summary>
        public object WrapText { get; set; }

        public object HorizontalAlignment { get; set; }

        public Borders Borders { get; } = new Borders();

        public Font Font { get; } = new Font();

        /// <summary>The fill; its colour goes into the range's cells.</summary>
        public Interior Interior
        {
            get { return new Interior(this); }
        }

        public void ClearContents()
        {
            foreach (Cell cell in ExistingCells())
            {
                cell.Value = null;
            }
        }

        public void Clear()
        {
            foreach (long key in m_sheet.m_cells.Where(c => Contains(c.Key)).Select(c => c.Key).ToList())
            {
                m_sheet.m_cells.Remove(key);
            }
            if (WholeColumns)
            {
                foreach (int column in ColumnNumbers())
                {
                    m_sheet.m_columnFormats.Remove(column);
                }
            }
        }

        public void Select()
        {
            m_sheet.Application.Selection = this;
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter, object PrintToFile, object Collate, object PrToFileName)
        {
            throw new NotSupportedException("The Excel stand-in has no printer");
        }

        public Range get_Resize(object RowSize, object ColumnSize = null)
        {
            int rows = Convert.ToInt32(RowSize);
            int columns = ColumnSize == null || ColumnSize is Missing ? m_column2 - m_column1 + 1 : Convert.ToInt32(ColumnSize);
            return new Range(m_sheet, m_row1, m_column1, m_row1 + rows - 1, m_column1 + columns - 1);
        }

        private bool WholeColumns
        {
            get { return m_row1 == 1 && m_row2 == _Worksheet.MaxRows; }
        }

        private IEnumerable<int> Rows()
        {
            return Enumerable.Range(m_row1, m_row2 - m_row1 + 1);
        }

        private IEnumerable<int> ColumnNumbers()
        {
            return Enumerable.Range(m_column1, m_column2 - m_column1 + 1);
        }

        private bool Contains(long key)
        {
            int row = (int)(key >> 16), column = (int)(key & 0xFFFF);
            return row >= m_row1 && row <= m_row2 && column >= m_column1 && column <= m_column2;
        }

        internal IEnumerable<Cell> ExistingCells()
        {
            return m_sheet.m_cells.Where(c => Contains(c.Key)).Select(c => c.Value).ToList();
        }

        internal IEnumerable<object> CellValues()
        {
            return ExistingCells().Select(c => c.Value);
        }
    }

    public class PageSetup
    {
        public double LeftMargin { get; set; } = 50.4;

        public double RightMargin { get; set; } = 50.4;
    }

    public class Shapes
    {
        private readonly _Worksheet m_sheet;
        internal readonly List<Shape> m_shapes = new List<Shape>();
        private int m_count;

        internal Shapes(_Worksheet sheet)
        {
            m_sheet = sheet;
        }

        public int Count
        {
            get { return m_shapes.Count; }
        }

        /// <summary>The shape with the number (from 1) or the name.</summary>
        public Shape Item(object Index)
        {
            string name = Index as string;
            Shape shape = name == null ? m_shapes[Convert.ToInt32(Index) - 1] : m_shapes.FirstOrDefault(s => s.Name == name);
            if (shape == null)
            {
                throw new ArgumentException("No shape named " + name);
            }
            return shape;
        }

        /// <summary>A picture of the file (kept as its path) at the place and size in points.</summary>
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored and the file is not read, so a width or
            // height of -1 stays -1 here, where Excel takes the picture's own size.
            return Add(new Shape { Name = "Picture " + (m_count + 1), FileName = Filename, Left = Left, Top = Top, Width = Width, Height = Height });
        }

        internal Shape Add(Shape shape)
        {
            m_count++;
            shape.m_shapes = this;
            m_shapes.Add(shape);
            return shape;
        }
    }

    public class Shape
    {
        internal Shapes m_shapes;

        public string Name { get; internal set; }

        public string FileName { get; internal set; }

        public float Left { get; internal set; }

        public float Top { get; internal set; }

        public float Width { get; internal set; }

        public float Height { get; internal set; }

        public XlPlacement Placement { get; set; }

        public void Delete()
        {
            m_shapes.m_shapes.Remove(this);
        }

        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, object Scale)
        {
            // RelativeToOriginalSize and Scale are ignored: the factor always multiplies the
            // current size, where Excel with msoTrue scales from the picture's original size.
            Width *= Factor;
        }

        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, object Scale)
        {
            Height *= Factor;
        }

        public void IncrementLeft(float Increment)
        {
            Left += Increment;
        }

        public void IncrementTop(float Increment)
        {
            Top += Increment;
        }
    }

    public class Hyperlinks
    {
        private readonly _Worksheet m_sheet;

        internal Hyperlinks(_Worksheet sheet)
        {
            m_sheet = sheet;
        }

        /// <summary>Links the anchor's cell to the address; the cell shows the text.</summary>
        public object Add(object Anchor, string Address, object SubAddress, object ScreenTip, object TextToDisplay)
        {
            // SubAddress and ScreenTip are ignored, and TextToDisplay goes into the cell as given,
            // with no fallback to the address, which Excel shows when the text is left out.
            Range anchor = (Range)Anchor;
            anchor.Value = TextToDisplay;
            m_sheet.GetCell(anchor.m_row1, anchor.m_column1, true).Hyperlink = Address;
            return anchor;
        }
    }

    public class Borders
    {
        public object LineStyle { get; set; }

        public object Weight { get; set; }

        public object Color { get; set; }

        private readonly Dictionary<XlBordersIndex, Border> m_borders = new Dictionary<XlBordersIndex, Border>();

        public Border get_Item(XlBordersIndex Index)
        {
            Border border;
            if (!m_borders.TryGetValue(Index, out border))
            {
                m_borders[Index] = border = new Border();
            }
            return border;
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }

        public object Weight { get; set; }

        public object Color { get; set; }

        public object ColorIndex { get; set; }
    }

    public class Interior
    {
        private readonly Range m_range;
        private object m_color;

        public Interior()
        {
        }

        internal Interior(Range range)
        {
            m_range = range;
        }

        /// <summary>The fill colour as 0xBBGGRR; on a range it is the colour of its cells.</summary>
        public object Color
        {
            get
            {
                if (m_range == null)
                {
                    return m_color;
                }
                Cell cell = m_range.m_sheet.GetCell(m_range.m_row1, m_range.m_column1, false);
                return cell == null || cell.Color == null ? 0xFFFFFF : cell.Color.Value;
            }
            set
            {
                m_color = value;
                if (m_range != null)
                {
                    for (int row = m_range.m_row1; row <= m_range.m_row2; row++)
                    {
                        for (int column = m_range.m_column1; column <= m_range.m_column2; column++)
                        {
                            m_range.m_sheet.GetCell(row, column, true).Color = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ColorIndex, Pattern and PatternColorIndex stay on this Interior object and never reach
        /// the cells, unlike Excel; only Color is kept per cell.
        /// </summary>
        public object ColorIndex { get; set; }

        public object Pattern { get; set; }

        public object PatternColorIndex { get; set; }
    }

    public class Font
    {
        public object Name { get; set; }

        public object FontStyle { get; set; }

        public object Size { get; set; }
    }
}
