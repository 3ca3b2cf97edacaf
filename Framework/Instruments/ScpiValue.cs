/*
 * Converts values to and from the SCPI text the parameter classes send and read. ToScpiString
 * picks a form by the value's runtime type, checked in a fixed order, and Element writes scalars
 * and array items. Query sends the query and hands the reply to FromScpiString. That method trims
 * the reply, and Parse builds the result, calling itself once per element for arrays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The SCPI text of the values that the SCPI parameters send and read: booleans as 1/0 (read also ON/OFF), numbers
    /// in invariant culture, strings in single quotes, enum members in their short form (INTernal as INT), arrays as
    /// comma-separated lists, byte arrays as IEEE 488.2 definite-length blocks; an IScpiValue writes and reads itself.
    /// </summary>
    internal static class ScpiValue
    {
        public static string ToScpiString<T>(T value)
        {
            // A value that implements IScpiValue<T> writes its own text and skips every check
            // below.
            IScpiValue<T> scpiValue = value as IScpiValue<T>;
            if (scpiValue != null)
            {
                return scpiValue.ToScpiString(value);
            }
            if (value is string)
            {
                return "'" + value + "'";
            }
            // Byte arrays are tested before Array, because a byte array is also an Array and would
            // otherwise become a comma list of numbers. The header is '#', then the digit count of
            // the length, then the length itself: 300 bytes give '#3300' followed by the data as
            // characters.
            if (value is byte[])
            {
                byte[] data = (byte[])(object)value;
                string length = data.Length.ToString(CultureInfo.InvariantCulture);
                return "#" + length.Length + length + System.Text.Encoding.GetEncoding(28591).GetString(data);
            }
            if (value is Array)
            {
                return string.Join(",", ((Array)(object)value).Cast<object>().Select(Element));
            }
            return Element(value);
        }

        private static string Element(object value)
        {
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is Enum)
            {
                return VFUtilities.ToScpiString((Enum)value);
            }
            // 'R' keeps enough digits for the text to parse back to the same double.
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Sends the query and reads the reply as a T.</summary>
        public static T Query<T>(VFVisaInstrument instrument, string query)
        {
            // A type that reads itself needs a parameterless constructor, as a struct such as
            // ScpiValueStringArray has; a fresh instance does the reading.
            if (typeof(IScpiValue<T>).IsAssignableFrom(typeof(T)))
            {
                return ((IScpiValue<T>)Activator.CreateInstance(typeof(T))).FromInstrument(instrument, query);
            }
            if (typeof(T) == typeof(byte[]))
            {
                return (T)(object)instrument.QueryUInt8Array(query, query);
            }
            return FromScpiString<T>(instrument.QueryString(query), query);
        }

        /// <summary>The reply as a T; an empty reply (no instrument) gives the type's empty value.</summary>
        public static T FromScpiString<T>(string reply, string query)
        {
            return (T)Parse(typeof(T), reply.Trim(), query);
        }

        private static object Parse(Type type, string reply, string query)
        {
            // Strings come before the empty check, so an empty reply stays "" here; string has no
            // parameterless constructor for Activator to call.
            if (type == typeof(string))
            {
                return Unquote(reply);
            }
            // Arrays also come before the empty check, so an empty reply gives an empty array
            // through Split. Each element is parsed with the element type: '1,0,ON' read as bool[]
            // gives true, false, true.
            if (type.IsArray)
            {
                List<string> elements = Split(reply);
                Array array = Array.CreateInstance(type.GetElementType(), elements.Count);
                for (int i = 0; i < elements.Count; i++)
                {
                    array.SetValue(Parse(type.GetElementType(), elements[i], query), i);
                }
                return array;
            }
            if (reply.Length == 0)
            {
                // An empty reply, as the offline paths pass, gives the type's default: 0, false,
                // or the enum value 0.
                return Activator.CreateInstance(type);
            }
            if (type.IsEnum)
            {
                return VFUtilities.ParseScpiStringToEnum(type, reply);
            }
            if (type == typeof(bool))
            {
                // A bool reply other than these four words falls through to the exception below.
                switch (reply.ToUpperInvariant())
                {
                    case "1":
                    case "ON":
                        return true;
                    case "0":
                    case "OFF":
                        return false;
                }
            }
            double number;
            if (type != typeof(bool) && double.TryParse(reply, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                // The reply is read as a double first and then converted, so '1E3' read as int
                // gives 1000; ChangeType rounds fractions and throws on values out of range.
                return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
            }
            throw new VFInstrumentException(query + ": '" + reply + "' is not a " + type.Name);
        }

        /// <summary>A string wholly in quotes loses them.</summary>
        private static string Unquote(string text)
        {
            // Quotes are removed only when the first and last characters are the same quote and
            // that quote does not occur in between: 'abc' gives abc, but 'a','b' is returned
            // unchanged.
            if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0]
                && text.IndexOf(text[0], 1) == text.Length - 1)
            {
                return text.Substring(1, text.Length - 2);
            }
            return text;
        }

        /// <summary>Splits at commas outside quotes; each element trimmed.</summary>
        private static List<string> Split(string text)
        {
            List<string> elements = new List<string>();
            if (text.Length == 0)
            {
                return elements;
            }
            // quote holds the open quote character, or '\0' outside quotes. A comma splits only
            // outside quotes, and the other quote character inside a quoted part counts as plain
            // text.
            char quote = '\0';
            int start = 0;
            // The loop runs one past the end so the last element is added at i == text.Length:
            // 'a,b',3 gives 'a,b' and 3.
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || (text[i] == ',' && quote == '\0'))
                {
                    elements.Add(text.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else if (text[i] == '"' || text[i] == '\'')
                {
                    quote = quote == '\0' ? text[i] : quote == text[i] ? '\0' : quote;
                }
            }
            return elements;
        }
    }
}
