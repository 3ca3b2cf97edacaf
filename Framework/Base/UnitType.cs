namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The unit of a value. A struct holding the unit's number (other parts compare units with numbers).
    /// </summary>
    public struct UnitType
    {
        public static readonly UnitType V = new UnitType(1);
        public static readonly UnitType Hz = new UnitType(2);
        public static readonly UnitType Percent = new UnitType(3);

        public UnitType(int value)
        {
            Value = value;
        }

        public int Value { get; }

        public static readonly UnitType Time = new UnitType(4);
    }
}
