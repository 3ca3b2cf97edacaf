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

        /// <summary>A plain number, without unit.</summary>
        public static readonly UnitType Number = new UnitType(0);

        /// <summary>No unit given: a value of unknown unit fits any column or plot.</summary>
        public static readonly UnitType Unknown = new UnitType(-1);

        /// <summary>Units compare, shift and add as their numbers.</summary>
        public static implicit operator int(UnitType unit)
        {
            return unit.Value;
        }

        /// <summary>A time in seconds.</summary>
        public static readonly UnitType Time = new UnitType(4);

        /// <summary>A bit rate in bits per second.</summary>
        public static readonly UnitType Bitrate = new UnitType(5);

        /// <summary>Decibels (a ratio on a log scale).</summary>
        public static readonly UnitType dBunits = new UnitType(6);
    }
}
