namespace TelbeRen.DormeDor.Base.Drawing
{
    /// <summary>
    /// An image file in a connection drawing.
    /// </summary>
    public class VFImage : VFDrawingObject
    {
        public VFImage(string name) : base(name)
        {
        }

        public string ImagePath { get; set; }
    }
}
