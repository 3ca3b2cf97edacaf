namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A value with its uncertainty (in the value's unit).
    /// </summary>
    public class VFUncertainValue : VFValue
    {
        public VFUncertainValue(string name, double value, double uncertainty, UnitType unit) : base(name, value, unit)
        {
            Uncertainty = uncertainty;
        }

        public VFUncertainValue(VFUncertainValue other) : base(other)
        {
            Uncertainty = other.Uncertainty;
        }

        public double Uncertainty { get; set; }
    }
}
