using System.Collections.Generic;
using System.Drawing;

namespace TelbeRen.DormeDor.Base.Drawing
{
    /// <summary>
    /// A wire in a connection drawing: lines from its location, each one relative to the end of the last.
    /// </summary>
    public class VFLinePath : VFDrawingObject
    {
        public VFLinePath(string name) : base(name)
        {
        }

        public int LineWidth { get; set; } = 1;

        public Color LineColor { get; set; } = Color.Black;

        public List<Point> Lines { get; } = new List<Point>();

        public void AddLine(int dx, int dy)
        {
            Lines.Add(new Point(dx, dy));
        }
    }
}
