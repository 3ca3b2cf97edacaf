/*
 * Holds a colour under the fixed name "Color" and turns it to and from text as the eight hex
 * digits of its ARGB value, so that ToString output parses back with FromString. CopyTo copies the
 * base state first and then the colour; the target must be a VFColor or the cast throws.
 */
using System.Drawing;
using System.Globalization;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A colour setting.
    /// </summary>
    public class VFColor : VFObject
    {
        public VFColor(Color value) : base("Color")
        {
            Value = value;
        }

        public Color Value { get; set; }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFColor)obj).Value = Value;
        }

        /// <summary>
        /// The colour as ARGB in hexadecimal.
        /// </summary>
        public override string ToString()
        {
            return Value.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
        }

        public override bool FromString(string str)
        {
            int argb;
            // This parse accepts hex digits only, with no "0x" prefix. "FF0000FF" gives alpha 255
            // and blue 255. Bad or overlong text returns false and leaves Value unchanged.
            if (!int.TryParse(str, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
            {
                return false;
            }
            Value = Color.FromArgb(argb);
            return true;
        }
    }
}
