// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): charts embedded in worksheets, keeping their series
// and the settings made on them (axes, titles, areas, legend) in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class _Chart
    {
        internal readonly _Workbook m_workbook;
        private readonly Dictionary<Tuple<int, XlAxisGroup>, Axis> m_axes = new Dictionary<Tuple<int, XlAxisGroup>, Axis>();
        internal readonly List<Series> m_series = new List<Series>();

        internal _Chart(_Workbook workbook, string name)
        {
            m_workbook = workbook;
            Name = name;
        }

        public string Name { get; private set; }

        public XlChartType ChartType { get; set; }

        public ChartArea ChartArea { get; } = new ChartArea();

        public PlotArea PlotArea { get; } = new PlotArea();

        public Legend Legend { get; } = new Legend();

        public bool HasTitle { get; set; }

        public ChartTitle ChartTitle { get; } = new ChartTitle();

        /// <summary>The axis of the type (xlCategory: x, xlValue: y) on the primary or secondary group.</summary>
        public Axis Axes(object Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
        {
            Tuple<int, XlAxisGroup> key = Tuple.Create(Convert.ToInt32(Type), AxisGroup);
            Axis axis;
            if (!m_axes.TryGetValue(key, out axis))
            {
                // This stub makes any axis the first time it is asked for; Excel raises an error
                // for an axis the chart does not have, such as a secondary axis with no series on
                // it.
                m_axes[key] = axis = new Axis();
            }
            return axis;
        }

        /// <summary>Moves the chart from its chart sheet into the worksheet with the name, as a chart object; it
        /// becomes the active chart and is named "&lt;sheet&gt; Chart &lt;n&gt;".</summary>
        public Chart Location(XlChartLocation Where, object Name)
        {
            // Where is not read in this stub: the chart always moves into the named worksheet,
            // while Excel can also move it to a new chart sheet.
            _Worksheet sheet = (_Worksheet)m_workbook.Sheets[Name];
            m_workbook.Charts.m_sheets.Remove(this);
            ChartObject chartObject = new ChartObject((Chart)this) { Width = (float)ChartArea.Width, Height = (float)ChartArea.Height };
            sheet.Shapes.Add(chartObject);
            chartObject.Name = "Chart " + sheet.Shapes.m_shapes.OfType<ChartObject>().Count();
            this.Name = sheet.Name + " " + chartObject.Name;
            m_workbook.Application.ActiveChart = (Chart)this;
            return (Chart)this;
        }

        /// <summary>Makes the series of the source, plotted by columns: the first column holds x, each further column
        /// a series of y; a first row of text gives the series' names.</summary>
        public void SetSourceData(Range Source, object PlotBy)
        {
            _Worksheet sheet = Source.m_sheet;
            int firstRow = Source.m_row1;
            bool names = Enumerable.Range(Source.m_column1 + 1, Source.m_column2 - Source.m_column1)
                         .All(c => sheet.GetCell(firstRow, c, false) != null && sheet.GetCell(firstRow, c, false).Value is string);
            if (names)
            {
                firstRow++;
            }
            m_series.Clear();
            for (int column = Source.m_column1 + 1; column <= Source.m_column2; column++)
            {
                m_series.Add(new Series
                {
                    Name = names ? (string)sheet.GetCell(Source.m_row1, column, false).Value : "Series" + (m_series.Count + 1),
                    XValues = new Range(sheet, firstRow, Source.m_column1, Source.m_row2, Source.m_column1),
                    Values = new Range(sheet, firstRow, column, Source.m_row2, column)
                });
            }
        }

        /// <summary>All series (no index) or the one with the number (from 1).</summary>
        public dynamic SeriesCollection(object Index = null)
        {
            return Index == null || Index is Missing ? (object)m_series.AsReadOnly() : m_series[Convert.ToInt32(Index) - 1];
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter, object PrintToFile, object Collate, object PrToFileName)
        {
            throw new NotSupportedException("The Excel stand-in has no printer");
        }
    }

    public class Chart : _Chart
    {
        internal Chart(_Workbook workbook, string name) : base(workbook, name)
        {
        }
    }

    public class ChartObject : Shape
    {
        internal ChartObject(Chart chart)
        {
            Chart = chart;
        }

        public Chart Chart { get; }

        public void Activate()
        {
            Chart.m_workbook.Application.ActiveChart = Chart;
        }
    }

    public class ChartObjects
    {
        private readonly List<ChartObject> m_charts;

        internal ChartObjects(List<ChartObject> charts)
        {
            m_charts = charts;
        }

        public int Count
        {
            get { return m_charts.Count; }
        }

        public ChartObject Item(object Index)
        {
            return m_charts[Convert.ToInt32(Index) - 1];
        }
    }

    public class Series
    {
        public string Name { get; set; }

        public string Formula { get; set; }

        /// <summary>The x values (a range).</summary>
        public object XValues { get; set; }

        /// <summary>The y values (a range).</summary>
        public object Values { get; set; }

        public XlAxisGroup AxisGroup { get; set; } = XlAxisGroup.xlPrimary;

        public XlMarkerStyle MarkerStyle { get; set; }

        public int MarkerBackgroundColor { get; set; }

        public int MarkerForegroundColor { get; set; }

        public int MarkerSize { get; set; } = 5;

        public Border Border { get; } = new Border();

        public bool HasErrorBars { get; set; }

        public ErrorBars ErrorBars { get; } = new ErrorBars();

        /// <summary>Error bars in the direction, of the given amounts (ranges).</summary>
        public object ErrorBar(XlErrorBarDirection Direction, XlErrorBarInclude Include, XlErrorBarType Type, object Amount, object MinusValues)
        {
            // Direction, Include and Type are ignored in this stub; Excel uses them to place and
            // size the bars.
            HasErrorBars = true;
            ErrorBars.Amount = Amount;
            ErrorBars.MinusValues = MinusValues;
            return ErrorBars;
        }
    }

    public class ErrorBars
    {
        public object Amount { get; internal set; }

        public object MinusValues { get; internal set; }

        public XlEndStyleCap EndStyle { get; set; }
    }

    public class Axis
    {
        public double MinimumScale { get; set; }

        public double MaximumScale { get; set; }

        public double CrossesAt { get; set; }

        public double MajorUnit { get; set; }

        public double MinorUnit { get; set; }

        public XlScaleType ScaleType { get; set; } = XlScaleType.xlScaleLinear;

        public bool ReversePlotOrder { get; set; }

        public bool HasMajorGridlines { get; set; }

        public Gridlines MajorGridlines { get; } = new Gridlines();

        public bool HasTitle { get; set; }

        public AxisTitle AxisTitle { get; } = new AxisTitle();
    }

    public class AxisTitle
    {
        public string Text { get; set; }
    }

    public class Gridlines
    {
        public Border Border { get; } = new Border();
    }

    public class ChartArea
    {
        public double Width { get; set; } = 360;

        public double Height { get; set; } = 216;

        public Border Border { get; } = new Border();

        public Interior Interior { get; } = new Interior();
    }

    public class PlotArea
    {
        public Border Border { get; } = new Border();

        public Interior Interior { get; } = new Interior();
    }

    public class Legend
    {
        public Border Border { get; } = new Border();

        public Font Font { get; } = new Font();
    }

    public class ChartTitle
    {
        public Characters Characters
        {
            get { return new Characters(this); }
        }

        public string Text { get; set; } = "";

        public bool AutoScaleFont { get; set; }

        /// <summary>
        /// This method does nothing in this stub, while Excel selects the title.
        /// </summary>
        public void Select()
        {
        }
    }

    /// <summary>Characters of a chart title: all of them (Characters.Text) or some (Characters[start, length].Font; the
    /// stand-in keeps no fonts of parts of the title).</summary>
    public class Characters
    {
        private readonly ChartTitle m_title;

        internal Characters(ChartTitle title)
        {
            m_title = title;
        }

        public string Text
        {
            get { return m_title.Text; }
            set { m_title.Text = value; }
        }

        public Font Font { get; } = new Font();

        public Characters this[object Start, object Length]
        {
            // Start and Length are ignored: the result reads and writes the whole title text,
            // while in Excel it covers only that span.
            get { return new Characters(m_title); }
        }
    }
}
