/*
 * A drawing element for a filled box, whose width and height are set together through SetSize and
 * whose fill colour starts black.
 */
using System.Drawing;

namespace TelbeRen.DormeDor.Base.Drawing
{
    /// <summary>
    /// A filled rectangle in a connection drawing.
    /// </summary>
    public class VFRectangleFilled : VFDrawingObject
    {
        public VFRectangleFilled(string name) : base(name)
        {
        }

        public Size Size { get; private set; }

        public Color FillColor { get; set; } = Color.Black;

        public void SetSize(int width, int height)
        {
            Size = new Size(width, height);
        }
    }
}
