namespace TelbeRen.DormeDor.Base.Drawing
{
    /// <summary>
    /// A named element of a connection drawing, placed at a location in pixels.
    /// </summary>
    public class VFDrawingObject : VFObject
    {
        public VFDrawingObject(string name) : base(name)
        {
        }

        public int X { get; private set; }

        public int Y { get; private set; }

        public void SetLocation(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
