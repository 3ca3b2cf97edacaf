namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named number with its unit.
    /// </summary>
    public class VFValue : VFParameter<double>
    {
        public VFValue(string name, double value, UnitType unit) : base(name, value)
        {
            Unit = unit;
        }

        public VFValue(VFValue other) : this(other.Name, other.Value, other.Unit)
        {
        }

        public UnitType Unit { get; }

        public VFValue(string name, double value, double min, double max, UnitType unit) : this(name, value, unit)
        {
            MinLimit = min;
            MaxLimit = max;
        }

        public double MinLimit { get; } = double.MinValue;

        public double MaxLimit { get; } = double.MaxValue;
    }
}
