/*
 * Enum.TryParse accepts a ScaleType member name or any integer text; on failure it returns false
 * and Value keeps its old scale.
 */
namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// An axis scale setting.
    /// </summary>
    public class VFScale : VFParameter<ScaleType>
    {
        public VFScale(ScaleType value) : base("Scale", value)
        {
        }

        public override bool FromString(string str)
        {
            ScaleType scale;
            if (!System.Enum.TryParse(str, out scale))
            {
                return false;
            }
            Value = scale;
            return true;
        }
    }
}
