using System.Drawing;

namespace TelbeRen.DormeDor.Base.Drawing
{
    /// <summary>
    /// A label in a connection drawing.
    /// </summary>
    public class VFText : VFDrawingObject
    {
        public VFText(string name) : base(name)
        {
        }

        public string Text { get; set; } = "";

        public Color LineColor { get; set; } = Color.Black;

        public Font Font { get; set; }
    }
}
