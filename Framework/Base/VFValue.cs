namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named number with its unit.
    /// </summary>
    public class VFValue : VFObject
    {
        public VFValue(string name, double value, UnitType unit) : base(name)
        {
            Value = value;
            Unit = unit;
        }

        public VFValue(VFValue other) : this(other.Name, other.Value, other.Unit)
        {
        }

        public double Value { get; }

        public UnitType Unit { get; }
    }
}
