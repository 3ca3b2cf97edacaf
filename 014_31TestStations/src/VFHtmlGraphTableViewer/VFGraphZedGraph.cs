/*
 * Renders a VFGraphData description as a ZedGraph chart image. The constructor builds one
 * GraphPane in a fixed order. It first applies the default look: size, hidden border, right-hand
 * legend, grid and anti-aliasing. It then sets axis types, scales and labels, adds one LineItem
 * curve per plot, and finally widens the pane, a step that needs those curves in place. Translator
 * methods map the program's scale, marker, line style and thickness enums onto ZedGraph and GDI+
 * values, and the static GetChartAsImage and GetChartAsString run this sequence, resize the pane
 * and return an Image or a Base64 GIF string.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using ZedGraph;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    public class VFGraphZedGraph
    {
        /// <summary>
        /// Pane origin and size in pixels. Every place that sets m_GraphPane.Rect rebuilds it from
        /// these four fields, so a setter that changes two of them keeps the other two.
        /// </summary>
        private int m_GraphXPos;
        private int m_GraphYPos;
        private int m_GraphWidth = 600;
        private int m_GraphHeight = 500;
        private readonly VFGraphData m_GraphData;
        private readonly GraphPane m_GraphPane;

        /// <summary>
        /// The default look is applied to the new pane before graphData is checked, so a null
        /// argument throws only after that work. SetGraph must run before AdjustGraphSize, which
        /// reads the curve labels and the Y2 visibility that SetGraph sets.
        /// </summary>
        public VFGraphZedGraph(VFGraphData graphData)
        {
            m_GraphPane = new GraphPane();

            ConfigureDefaultLook();

            if (graphData == null)
            {
                throw new Exception("Null VFGraphData");
            }

            m_GraphData = graphData;

            SetGraph();

            AdjustGraphSize();

        }


        /// <summary>
        /// Widens the pane so the right-hand legend does not squeeze the chart. The legend estimate
        /// is the longest curve label length times the legend font size times 0.7. For example, a
        /// 20-character label at size 12 gives 20 * 12 * 0.7 = 168, so the default 600 width
        /// becomes 768. With no curves the estimate is 0.
        /// </summary>
        private void AdjustGraphSize()
        {
            m_GraphPane.Chart.IsRectAuto = true;
            m_GraphPane.IsFontsScaled = true;
            // Get the longest string in the curve list because this will
            // typically require the most horizontal space in the legend
            int maxLen = 0;

            foreach (CurveItem curve in m_GraphPane.CurveList)
            {
                if (curve.Label.Text.Length > maxLen)
                {
                    maxLen = curve.Label.Text.Length;
                }
            }

            float legendWidth = maxLen * m_GraphPane.Legend.FontSpec.Size * 0.7f;

            if (m_GraphPane.Y2Axis.IsVisible)
            {
                // ZedGraph returns the space needed for the Y2 axis
                float fixedSpace;
                // When a Y2 axis was set up, the space ZedGraph computes for it is added too. The
                // pane is rendered once with GetImage to get a Graphics to measure with.
                legendWidth += m_GraphPane.Y2Axis.CalcSpace(Graphics.FromImage(m_GraphPane.GetImage()), m_GraphPane, 1.0f, out fixedSpace);
            }
            // The float sum is truncated by the cast and added to the current width rather than
            // replacing it.
            m_GraphWidth += (int)legendWidth;

            m_GraphPane.Rect = new RectangleF(m_GraphXPos, m_GraphYPos, m_GraphWidth, m_GraphHeight);

        }

        /// <summary>
        /// Multiplies each axis's MinStart and MaxEnd by its Multiplier to get the plotted range.
        /// The type is set before the scale because the scale setters branch on the axis type. Y2
        /// is configured and made visible only when the data has a Y2 axis; otherwise the Y2
        /// defaults above stay unused.
        /// </summary>
        private void SetGraph()
        {
            // Points on the axes
            double axisXMin = m_GraphData.XAxis.MinStart.Value * m_GraphData.XAxis.Multiplier;
            double axisXMax = m_GraphData.XAxis.MaxEnd.Value * m_GraphData.XAxis.Multiplier;

            double axisY1Min = m_GraphData.Y1Axis.MinStart.Value * m_GraphData.Y1Axis.Multiplier;
            double axisY2Min = axisY1Min;
            double axisY1Max = m_GraphData.Y1Axis.MaxEnd.Value * m_GraphData.Y1Axis.Multiplier;
            double axisY2Max = 0;

            // set the axes first for performance
            AxisType typeX = ScaleTranslator(m_GraphData.XAxis.Scale);
            AxisType typeY1 = ScaleTranslator(m_GraphData.Y1Axis.Scale);

            SetXAxisType(typeX);
            SetYAxisType(typeY1);

            SetXAxisScale(axisXMin, axisXMax);
            SetXAxisLabel(m_GraphData.XAxis.Label);

            SetYAxisScale(axisY1Min, axisY1Max);
            SetYAxisLabel(m_GraphData.Y1Axis.Label);

            if (m_GraphData.Y2Axis != null)
            {
                axisY2Min = m_GraphData.Y2Axis.MinStart.Value * m_GraphData.Y2Axis.Multiplier;
                axisY2Max = m_GraphData.Y2Axis.MaxEnd.Value * m_GraphData.Y2Axis.Multiplier;
                AxisType typeY2 = ScaleTranslator(m_GraphData.Y2Axis.Scale);

                SetY2AxisType(typeY2);

                SetY2AxisScale(axisY2Min, axisY2Max);
                SetY2AxisLabel(m_GraphData.Y2Axis.Label);

                m_GraphPane.Y2Axis.IsVisible = true;
            }

            // Curves are added last, after every axis is configured.
            PopulateWithData();
        }

        /// <summary>
        /// This method is used to add a list of lines and/or points
        /// to a given graph
        /// </summary>
        private void PopulateWithData()
        {
            // Re-applies the Y axis type, then adds one curve per Y1 plot in list order. Y2 plots
            // come after them, flagged IsY2Axis so ZedGraph scales them against the right-hand
            // axis; Y2PlotList is read only when Y2Axis is present.
            m_GraphPane.YAxis.Type = ScaleTranslator(m_GraphData.Y1Axis.Scale);

            foreach (VFPlotData plotItem in m_GraphData.Y1PlotList)
            {
                LineItem line1 = CreateLineItem(plotItem);

                m_GraphPane.CurveList.Add(line1);
            }


            if (m_GraphData.Y2Axis != null)
            {
                m_GraphPane.Y2Axis.Type = ScaleTranslator(m_GraphData.Y2Axis.Scale);

                foreach (VFPlotData plotItem in m_GraphData.Y2PlotList)
                {
                    LineItem line2 = CreateLineItem(plotItem);
                    line2.IsY2Axis = true;
                    m_GraphPane.CurveList.Add(line2);
                }
            }
        }

        /// <summary>
        /// PUBLIC functions
        /// </summary>

        public void SetGraphPosition(int xPos, int yPos)
        {
            // Moves the pane's origin and keeps the current width and height.
            m_GraphXPos = xPos;
            m_GraphYPos = yPos;

            m_GraphPane.Rect = new RectangleF(m_GraphXPos, m_GraphYPos, m_GraphWidth, m_GraphHeight);
        }


        public void SetGraphSize(int width, int height)
        {
            // Overwrites both dimensions, including any legend widening done during construction.
            // GetChartAsImage and GetChartAsString call this after the constructor.
            m_GraphWidth = width;
            m_GraphHeight = height;

            m_GraphPane.Rect = new RectangleF(m_GraphXPos, m_GraphYPos, m_GraphWidth, m_GraphHeight);
        }

        public void SetBorderVisible(bool visible)
        {
            m_GraphPane.Border.IsVisible = visible;
        }

        public void SetBorderStyle(System.Drawing.Drawing2D.DashStyle style)
        {
            m_GraphPane.Border.Style = style;
        }

        public void SetBorderWidth(float width)
        {
            m_GraphPane.Border.Width = width;
        }

        private void ConfigureDefaultLook()
        {
            // The pane rectangle is set from the field defaults (origin 0,0, 600 by 500) before
            // any styling.
            m_GraphPane.Rect = new RectangleF(m_GraphXPos, m_GraphYPos, m_GraphWidth, m_GraphHeight);

            //Hide border
            SetBorderVisible(false);

            //Set Legend style
            SetLegend();

            //Set Grid style
            SetGrid();

            //Activate anti alias (enlarge memory usage)
            ActivateAntiAlias();
        }

        public void ActivateAntiAlias()
        {
            // Covers the legend and the X and Y scale fonts; the Y2 scale font and the axis titles
            // are not touched here.
            m_GraphPane.Legend.FontSpec.IsAntiAlias = true;
            m_GraphPane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            m_GraphPane.YAxis.Scale.FontSpec.IsAntiAlias = true;
        }

        /// Converts Dormedors enum to ZedGraph enum
        private AxisType ScaleTranslator(ScaleType scaleType)
        {
            // Any value other than Linear and Logarithmic falls back to Linear, so the scale
            // setters only ever see Linear or Log from this path.
            switch (scaleType)
            {
                case ScaleType.Linear:
                    return AxisType.Linear;

                case ScaleType.Logarithmic:
                    return AxisType.Log;

                default:
                    return AxisType.Linear;
            }
        }

        /// Converts Dormedors enum to ZedGraph enum
        private SymbolType MarkerTranslator(MarkerType markerSymbol)
        {
            // Markers not listed fall back to Square.
            switch (markerSymbol)
            {
                case MarkerType.Circle:
                    return SymbolType.Circle;

                case MarkerType.Cross:
                    return SymbolType.XCross;

                case MarkerType.Dash:
                    return SymbolType.HDash;

                case MarkerType.NoMarker:
                    return SymbolType.None;

                case MarkerType.Plus:
                    return SymbolType.Plus;

                case MarkerType.Square:
                    return SymbolType.Square;

                case MarkerType.Triangle:
                    return SymbolType.Triangle;

                default:
                    return SymbolType.Square;
            }
        }

        /// Converts Dormedors enum to ZedGraph enum
        private System.Drawing.Drawing2D.DashStyle LineStyleTranslator(LineStyleType lineStyle)
        {
            // NoLine maps to Solid like the default; CreateLineItem hides the line for NoLine
            // separately.
            switch (lineStyle)
            {
                case LineStyleType.Continuous:
                    return System.Drawing.Drawing2D.DashStyle.Solid;

                case LineStyleType.DashDotted:
                    return System.Drawing.Drawing2D.DashStyle.DashDotDot;

                case LineStyleType.Dashed:
                    return System.Drawing.Drawing2D.DashStyle.Dash;

                case LineStyleType.Dotted:
                    return System.Drawing.Drawing2D.DashStyle.Dot;

                default:
                case LineStyleType.NoLine:
                    return System.Drawing.Drawing2D.DashStyle.Solid;
            }
        }

        private float LineThicknessTranslator(LineThicknessType thickness)
        {
            // Returns the pen width for the curve line, from 1 to 4, with values not listed
            // treated as Medium (2).
            switch (thickness)
            {
                case LineThicknessType.Thin:
                    return 1.0f;
                default:
                case LineThicknessType.Medium:
                    return 2.0f;
                case LineThicknessType.Thick:
                    return 3.0f;
                case LineThicknessType.VeryThick:
                    return 4.0f;
            }
        }

        public Image GetImage()
        {
            // Renders the pane at its current Rect, so size or position changes must come before
            // this call.
            return m_GraphPane.GetImage();
        }

        /// Configure legend
        private void SetLegend()
        {
            Legend legend = m_GraphPane.Legend;
            // The legend sits to the right of the chart, in the space AdjustGraphSize adds.
            legend.Position = LegendPos.Right;
            legend.Border.IsVisible = false;
        }

        /// Set X axis type

        private void SetXAxisType(AxisType type)
        {
            m_GraphPane.XAxis.Type = type;
            // AxisChange makes ZedGraph recalculate the axis layout after the type change;
            // SetYAxisType and SetY2AxisType do the same.
            m_GraphPane.AxisChange();
        }

        /// Set Y axis type

        private void SetYAxisType(AxisType type)
        {
            m_GraphPane.YAxis.Type = type;
            m_GraphPane.AxisChange();
        }

        /// Set Y2 axis type

        private void SetY2AxisType(AxisType type)
        {
            m_GraphPane.Y2Axis.Type = type;
            m_GraphPane.AxisChange();
        }

        /// Set X axis scale

        private void SetXAxisScale(double min, double max)
        {
            Axis xAxis = m_GraphPane.XAxis;

            // Both ends are clamped first, so a value beyond the float range becomes
            // float.MinValue or float.MaxValue.
            min = ClampToFloatLimits(min);
            max = ClampToFloatLimits(max);

            // Log axes take the clamped range as it is, with no rounding or step setup.
            if (xAxis.Type == AxisType.Log)
            {
                xAxis.Scale.Min = min;
                xAxis.Scale.Max = max;
                return;
            }

            if (xAxis.Type == AxisType.Linear)
            {
                // For a linear X axis, both ends are rounded outward via VFMath.Round with 4 and a
                // direction. The major step aims at five intervals of the unrounded range, each
                // split into five minor steps. For min 0 and max 10, (10 - 0) / 5 = 2, giving a
                // major step of 2 and a minor step of 0.4. Ticks start at the unrounded min.
                xAxis.Scale.Min = VFMath.Round(min, 4, RoundingDirectionE.Down);
                xAxis.Scale.Max = VFMath.Round(max, 4, RoundingDirectionE.Up);
                xAxis.Scale.MajorStep = MajorStep((max - min) / 5);
                xAxis.Scale.MinorStep = xAxis.Scale.MajorStep / 5;
                xAxis.Scale.BaseTic = min;
            }

        }

        /// Set Y1 axis scale
        private void SetYAxisScale(double min, double max)
        {
            SetYAxisScale(m_GraphPane.YAxis, min, max);
        }

        /// Set Y2 axis scale
        private void SetY2AxisScale(double min, double max)
        {
            SetYAxisScale(m_GraphPane.Y2Axis, min, max);
        }

        /// <summary>
        /// Shared by Y1 and Y2, this works like SetXAxisScale except that the linear major step
        /// divides the range by ten. For min 0 and max 100 that gives a major step of 10 and a
        /// minor step of 2. For min 0 and max 0.3 the step 0.03 rounds to 0, so MajorStep keeps
        /// 0.03.
        /// </summary>
        private void SetYAxisScale(Axis yAxis, double min, double max)
        {
            min = ClampToFloatLimits(min);
            max = ClampToFloatLimits(max);

            if (yAxis.Type == AxisType.Log)
            {
                yAxis.Scale.Min = min;
                yAxis.Scale.Max = max;
                return;
            }

            if (yAxis.Type == AxisType.Linear)
            {
                yAxis.Scale.Min = VFMath.Round(min, 4, RoundingDirectionE.Down);
                yAxis.Scale.Max = VFMath.Round(max, 4, RoundingDirectionE.Up);
                yAxis.Scale.MajorStep = MajorStep((max - min) / 10);
                yAxis.Scale.MinorStep = yAxis.Scale.MajorStep / 5;
                yAxis.Scale.BaseTic = min;
            }
        }

        /// The step rounded to one decimal; unrounded where rounding would make it 0
        private static double MajorStep(double step)
        {
            // Example: 1.97531 becomes 2.0, while 0.04 would round to 0.0 and is returned
            // unchanged.
            double rounded = Math.Round(step, 1);
            return rounded != 0 ? rounded : step;
        }

        #region CreateLineItems

        /// <summary>
        /// Builds one curve from a plot, using its name as the legend label plus the X and Y
        /// arrays, colour and marker. The line is drawn without smoothing, with the translated
        /// width and dash style, and is hidden for NoLine so only markers are drawn. Markers are
        /// size 6, filled with the plot colour and outlined in black.
        /// </summary>
        private LineItem CreateLineItem(VFPlotData plotItem)
        {
            SymbolType symbol = MarkerTranslator(plotItem.Marker);
            double[] xAchsisValues = GetXAchsisValues(plotItem);
            double[] yAchsisValues = GetYAchsisValues(plotItem);
            LineItem line = new LineItem(plotItem.Name, xAchsisValues, yAchsisValues, plotItem.PlotColor, symbol);
            Line drawLine = line.Line;
            drawLine.IsSmooth = false;
            drawLine.IsAntiAlias = true;
            drawLine.Width = LineThicknessTranslator(plotItem.LineThickness);
            drawLine.Style = LineStyleTranslator(plotItem.LineStyle);
            drawLine.IsVisible = plotItem.LineStyle != LineStyleType.NoLine;

            line.Symbol.Fill = new Fill(plotItem.PlotColor);
            line.Symbol.Size = 6.0f;
            line.Symbol.Border.Color = Color.Black;
            line.Symbol.Border.Width = 1.0f;

            return line;
        }

        private double[] GetYAchsisValues(VFPlotData plotItem)
        {
            // One Y value per entry of the Y column; X and Y arrays take their lengths from their
            // own columns.
            double[] yAchsisValues = new double[plotItem.YColumn.EntryList.Count];

            for (int i = 0; i < plotItem.YColumn.EntryList.Count; i++)
            {
                // Each entry is unboxed as double and compared with the three VFNumber markers.
                // Any match becomes NaN, and other values are scaled by the Y column's own
                // Multiplier.
                if (VFNumber.NotApplicable == (double)plotItem.YColumn.EntryList[i])
                {
                    yAchsisValues[i] = Double.NaN;
                }
                else if (VFNumber.Invalid == (double)plotItem.YColumn.EntryList[i])
                {
                    yAchsisValues[i] = Double.NaN;
                }
                else if (VFNumber.EmptyString == (double)plotItem.YColumn.EntryList[i])
                {
                    yAchsisValues[i] = Double.NaN;
                }
                else
                {
                    yAchsisValues[i] = (double)plotItem.YColumn.EntryList[i] * plotItem.YColumn.Multiplier;
                }
            }

            return yAchsisValues;
        }

        private double[] GetXAchsisValues(VFPlotData plotItem)
        {
            double[] xAchsisValues = new double[plotItem.XColumn.EntryList.Count];

            for (int i = 0; i < plotItem.XColumn.EntryList.Count; i++)
            {
                if (plotItem.XColumn.EntryType == ColumnEntryType.Number)
                {
                    xAchsisValues[i] = (double)plotItem.XColumn.EntryList[i] * m_GraphData.XAxis.Multiplier;
                }
                else
                {
                    xAchsisValues[i] = Convert.ToDouble(plotItem.XColumn.EntryList[i]) * m_GraphData.XAxis.Multiplier;
                }
            }

            return xAchsisValues;
        }

        #endregion

        // ZedGraph does not support min and max values exceeding the float limits.
        private static double ClampToFloatLimits(double value)
        {
            return VFMath.Clamp(value, float.MinValue, float.MaxValue);
        }
        /// Configure grid
        private void SetGrid()
        {
            // Only the X and Y major grids are shown, in light grey at pen width 2 with DashOff 0;
            // Y2 gets no grid here.
            MajorGrid grid = m_GraphPane.XAxis.MajorGrid;
            grid.IsVisible = true;
            grid.Color = Color.LightGray;
            grid.PenWidth = 2;
            grid.DashOff = 0;

            MajorGrid grid2 = m_GraphPane.YAxis.MajorGrid;
            grid2.IsVisible = true;
            grid2.Color = Color.LightGray;
            grid2.PenWidth = 2;
            grid2.DashOff = 0;
        }

        /// Set X axis label
        private void SetXAxisLabel(string label)
        {
            // Axis titles are drawn non-bold; the three label setters differ only in which axis
            // they write.
            AxisLabel axisLabelX = m_GraphPane.XAxis.Title;
            axisLabelX.Text = label;
            axisLabelX.FontSpec.IsBold = false;
        }

        /// Set Y axis label
        private void SetYAxisLabel(string label)
        {
            AxisLabel axisLabelY = m_GraphPane.YAxis.Title;
            axisLabelY.Text = label;
            axisLabelY.FontSpec.IsBold = false;
        }

        /// Set Y2 axis label

        private void SetY2AxisLabel(string label)
        {
            AxisLabel axisLabel = m_GraphPane.Y2Axis.Title;
            axisLabel.Text = label;
            axisLabel.FontSpec.IsBold = false;
        }

        public static Image GetChartAsImage(float widthInMm, float heightInMm, VFGraphData graphData, bool useRigidBoundaries, string title, string subtitle)
        {
            // Millimetres become pixels at 15 per mm after truncation: 40.7 mm gives (int)40.7 *
            // 15 = 600.
            VFGraphZedGraph chartObject = new VFGraphZedGraph(graphData);
            chartObject.SetGraphSize((int) widthInMm*15, (int) heightInMm*15);
            Image image = chartObject.GetImage();

            return image;
        }


        public static string GetChartAsString(float widthInMm, float heightInMm, VFGraphData graphData,
            bool useRigidBoundaries, bool showUncertainties, string title, string subtitle)
        {
            VFGraphZedGraph chartObject = new VFGraphZedGraph(graphData);
            chartObject.SetGraphSize((int) widthInMm*15, (int) heightInMm*15);
            Image chart_pic = chartObject.GetImage();

            string picInByte;
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is encoded as GIF in memory and returned as Base64 text.
                chart_pic.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                picInByte = Convert.ToBase64String(ms.ToArray());
            }

            return picInByte;
        }

    }
}
