/*
 * A Rectangle setting kept as the text "x,y,width,height": ToString writes that form and
 * FromString reads it back into Value.
 */
using System.Drawing;
using System.Globalization;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A rectangle setting (a window position).
    /// </summary>
    public class VFRectangle : VFParameter<Rectangle>
    {
        public VFRectangle(string name, Rectangle value) : base(name, value)
        {
        }

        /// <summary>
        /// "x,y,width,height".
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", Value.X, Value.Y, Value.Width, Value.Height);
        }

        public override bool FromString(string str)
        {
            string[] parts = str.Split(',');
            int[] numbers = new int[4];
            // Exactly four parts are needed, so "10,20,300" fails here and Value stays unchanged.
            if (parts.Length != 4)
            {
                return false;
            }
            for (int i = 0; i < 4; i++)
            {
                // NumberStyles.Integer allows surrounding whitespace, so "10, 20,300,200" still
                // gives Rectangle(10,20,300,200).
                if (!int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    return false;
                }
            }
            Value = new Rectangle(numbers[0], numbers[1], numbers[2], numbers[3]);
            return true;
        }
    }
}
