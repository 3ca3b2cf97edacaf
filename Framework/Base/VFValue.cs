using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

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

        public UnitType Unit { get; set; }

        public VFValue(double value) : this(null, value, UnitType.Unknown)
        {
        }

        public VFValue(double value, UnitType unit) : this(null, value, unit)
        {
        }

        /// <summary>
        /// The largest value the parameter may take; none by default.
        /// </summary>
        public double MaxLimit { get; set; } = double.PositiveInfinity;

        // the metric prefixes from 10^-24 to 10^24 in steps of 10^3
        private static readonly string[] s_prefixes = { "y", "z", "a", "f", "p", "n", "µ", "m", "", "k", "M", "G", "T", "P", "E", "Z", "Y" };

        private static readonly Dictionary<int, string> s_unitTexts = new Dictionary<int, string>
        {
            { UnitType.Number, "" }, { UnitType.V, "V" }, { UnitType.Hz, "Hz" }, { UnitType.Percent, "%" }, { UnitType.Time, "s" }
        };

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFValue)obj).Unit = Unit;
        }

        /// <summary>
        /// The value with a metric prefix and its unit ("1.5 GHz"), N/A, Invalid or an empty string for those numbers.
        /// </summary>
        public override string ToString()
        {
            if (Value.Equals(VFNumber.NotApplicable))
            {
                return "N/A";
            }
            if (Value.Equals(VFNumber.Invalid))
            {
                return "Invalid";
            }
            if (Value.Equals(VFNumber.EmptyString))
            {
                return "";
            }
            string unitText = UnitText(Unit);
            if (unitText == "")
            {
                return Value.ToString(CultureInfo.InvariantCulture);
            }
            string prefix;
            double multiplier;
            FindSuitableUnitPrefix(Value, out prefix, out multiplier);
            return multiplier.ToString("G6", CultureInfo.InvariantCulture) + " " + prefix + unitText;
        }

        /// <summary>
        /// Reads a number with an optional prefixed unit ("1.5 GHz", "3.3"); without a unit the value keeps its unit.
        /// </summary>
        public override bool FromString(string str)
        {
            Match match = Regex.Match(str.Trim(), @"^([-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)\s*(.*)$");
            if (!match.Success)
            {
                return false;
            }
            double scale = 1.0;
            UnitType unit = Unit;
            if (match.Groups[2].Value.Length > 0 && !UnitFromString(match.Groups[2].Value, ref scale, ref unit))
            {
                return false;
            }
            Value = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) * scale;
            Unit = unit;
            return true;
        }

        /// <summary>
        /// Splits a value into a metric prefix and the multiplier left for it (1500 gives "k" and 1.5).
        /// </summary>
        public static void FindSuitableUnitPrefix(double value, out string prefix, out double multiplier)
        {
            int exponent = VFMath.GetMetricPrefixExponent(value);
            prefix = s_prefixes[exponent / 3 + 8];
            multiplier = exponent == 0 ? value : value / Math.Pow(10.0, exponent);
        }

        /// <summary>
        /// The unit's symbol; empty for a plain number or an unknown unit.
        /// </summary>
        public static string UnitText(UnitType unit)
        {
            string text;
            return s_unitTexts.TryGetValue(unit, out text) ? text : "";
        }

        /// <summary>
        /// Reads a unit symbol with an optional metric prefix ("mV" gives V and 0.001); false for an unknown unit.
        /// </summary>
        public static bool UnitFromString(string text, ref double scale, ref UnitType unit)
        {
            text = text.Trim();
            for (int prefixLength = 0; prefixLength <= 1 && prefixLength < Math.Max(text.Length, 1); prefixLength++)
            {
                int prefix = prefixLength == 0 ? 8 : Array.IndexOf(s_prefixes, text.Substring(0, 1) == "u" ? "µ" : text.Substring(0, 1));
                string symbol = text.Substring(prefixLength);
                foreach (KeyValuePair<int, string> unitText in s_unitTexts)
                {
                    if (prefix >= 0 && unitText.Value == symbol && (prefixLength == 0 || symbol.Length > 0))
                    {
                        unit = new UnitType(unitText.Key);
                        scale = Math.Pow(10.0, (prefix - 8) * 3);
                        return true;
                    }
                }
            }
            return false;
        }

        public VFValue(string name, double value, double min, double max, UnitType unit) : this(name, value, unit)
        {
            MinLimit = min;
            MaxLimit = max;
        }

        /// <summary>
        /// The smallest value the parameter may take; none by default.
        /// </summary>
        public double MinLimit { get; set; } = double.NegativeInfinity;
    }
}
