// Stand-in for ZedGraph (charting library): the small parts of a chart that the HTML viewer sets
// (fonts, borders, fills, labels, grid, legend); GraphPane draws with them.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
    /// <summary>
    /// Fonts, pens, fills and labels for the parts of a chart, each with its defaults set in its
    /// initializers; FontSpec builds sans-serif fonts sized in pixels.
    /// </summary>
    public enum AxisType
    {
        Linear,
        Log
    }

    public enum SymbolType
    {
        Square,
        Circle,
        Triangle,
        Plus,
        XCross,
        HDash,
        None
    }

    public enum LegendPos
    {
        Right
    }

    public class FontSpec
    {
        public float Size { get; set; } = 12f;

        public bool IsBold { get; set; }

        public bool IsAntiAlias { get; set; }

        internal Font CreateFont()
        {
            return new Font(FontFamily.GenericSansSerif, Size, IsBold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }

    public class Border
    {
        public bool IsVisible { get; set; } = true;

        public Color Color { get; set; } = Color.Black;

        public float Width { get; set; } = 1f;

        public DashStyle Style { get; set; } = DashStyle.Solid;

        internal Pen CreatePen()
        {
            return new Pen(Color, Width) { DashStyle = Style };
        }
    }

    public class Fill
    {
        public Fill(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class Label
    {
        public Label(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class AxisLabel : Label
    {
        public AxisLabel() : base("")
        {
        }

        public FontSpec FontSpec { get; } = new FontSpec { IsBold = true };
    }

    public class MajorGrid
    {
        public bool IsVisible { get; set; }

        public Color Color { get; set; } = Color.Gray;

        public float PenWidth { get; set; } = 1f;

        /// <summary>Length of the gaps of a dashed grid line; 0 draws it solid.</summary>
        public float DashOff { get; set; } = 5f;

        internal Pen CreatePen()
        {
            Pen pen = new Pen(Color, PenWidth);
            if (DashOff > 0)
            {
                pen.DashPattern = new[] { 1f, DashOff / PenWidth };
            }
            return pen;
        }
    }

    public class Legend
    {
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// The legend starts on the right here, while ZedGraph's Legend starts at the top.
        /// </summary>
        public LegendPos Position { get; set; } = LegendPos.Right;

        public Border Border { get; } = new Border();

        public FontSpec FontSpec { get; } = new FontSpec();
    }

    public class Chart
    {
        /// <summary>Whether the chart area follows the pane (it always does here).</summary>
        public bool IsRectAuto { get; set; } = true;
    }
}
