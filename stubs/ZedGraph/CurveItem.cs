// Stand-in for ZedGraph (charting library): curves (points with a line and symbols) and the pane's curve list.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
    /// <summary>
    /// Curves for the pane to draw: each keeps its x and y arrays with a line style and a symbol,
    /// drawn as a filled shape with a border, or as pen strokes for the plus, cross and dash
    /// shapes.
    /// </summary>
    public class Line
    {
        public Color Color { get; set; }

        public float Width { get; set; } = 1f;

        public DashStyle Style { get; set; } = DashStyle.Solid;

        /// <summary>Curved lines are not drawn here: points are joined straight.</summary>
        public bool IsSmooth { get; set; }

        public bool IsAntiAlias { get; set; }

        public bool IsVisible { get; set; } = true;
    }

    public class Symbol
    {
        public SymbolType Type { get; set; }

        public float Size { get; set; } = 7f;

        public Fill Fill { get; set; }

        public Border Border { get; } = new Border();

        internal void Draw(Graphics g, float x, float y)
        {
            float half = Size / 2;
            RectangleF box = new RectangleF(x - half, y - half, Size, Size);
            PointF[] triangle = { new PointF(x, y - half), new PointF(x + half, y + half), new PointF(x - half, y + half) };
            using (Pen pen = Border.CreatePen())
            using (Brush brush = new SolidBrush(Fill != null ? Fill.Color : Border.Color))
            {
                switch (Type)
                {
                    case SymbolType.Square:
                        g.FillRectangle(brush, box);
                        g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                        break;
                    case SymbolType.Circle:
                        g.FillEllipse(brush, box);
                        g.DrawEllipse(pen, box);
                        break;
                    case SymbolType.Triangle:
                        g.FillPolygon(brush, triangle);
                        g.DrawPolygon(pen, triangle);
                        break;
                    case SymbolType.Plus:
                        g.DrawLine(pen, x - half, y, x + half, y);
                        g.DrawLine(pen, x, y - half, x, y + half);
                        break;
                    case SymbolType.XCross:
                        g.DrawLine(pen, box.Left, box.Top, box.Right, box.Bottom);
                        g.DrawLine(pen, box.Left, box.Bottom, box.Right, box.Top);
                        break;
                    case SymbolType.HDash:
                        g.DrawLine(pen, x - half, y, x + half, y);
                        break;
                }
            }
        }
    }

    public class CurveItem
    {
        public CurveItem(string label, double[] x, double[] y)
        {
            Label = new Label(label);
            X = x;
            Y = y;
        }

        public Label Label { get; }

        public bool IsY2Axis { get; set; }

        /// <summary>
        /// The arrays are kept exactly as passed, so later changes to them show in the curve;
        /// ZedGraph instead copies them into a point list.
        /// </summary>
        internal double[] X { get; }

        internal double[] Y { get; }
    }

    public class LineItem : CurveItem
    {
        public LineItem(string label, double[] x, double[] y, Color color, SymbolType symbolType) : base(label, x, y)
        {
            Line.Color = color;
            Symbol.Type = symbolType;
            Symbol.Fill = new Fill(color);
            Symbol.Border.Color = color;
        }

        public Line Line { get; } = new Line();

        public Symbol Symbol { get; } = new Symbol();
    }

    public class CurveList : List<CurveItem>
    {
    }
}
