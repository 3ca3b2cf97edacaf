using System;
using System.Collections.Generic;
using System.Linq;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// General helpers.
    /// </summary>
    public static class VFUtilities
    {
        /// <summary>
        /// True for a null or empty collection (array, list, dictionary).
        /// </summary>
        public static bool IsNullOrEmpty<T>(IEnumerable<T> collection)
        {
            return collection == null || !collection.Any();
        }

        /// <summary>
        /// True for a null or empty string; callable as text.IsNullOrEmpty().
        /// </summary>
        public static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// The enum member of that name (case as written); false when there is none.
        /// </summary>
        public static bool TryParseEnum<T>(string name, out T value) where T : struct
        {
            value = default(T);
            if (name == null || !Enum.IsDefined(typeof(T), name))
            {
                return false;
            }
            value = (T)Enum.Parse(typeof(T), name);
            return true;
        }

        /// <summary>
        /// The enum member of that name or value; an ArgumentException when there is none.
        /// </summary>
        public static T ParseEnum<T>(string name) where T : struct
        {
            return (T)Enum.Parse(typeof(T), name);
        }

        /// <summary>
        /// The SCPI short form of an enum member: its name without its lower-case letters (INTernal is INT, NORMal is
        /// NORM, P10 is P10); a name all in lower case is taken whole.
        /// </summary>
        public static string ToScpiString(Enum value)
        {
            return ScpiShortForm(value.ToString());
        }

        private static string ScpiShortForm(string name)
        {
            string shortForm = new string(name.Where(c => !char.IsLower(c)).ToArray());
            return shortForm.Length > 0 ? shortForm : name;
        }

        /// <summary>
        /// The enum member whose SCPI short form or whole name is the text (any case, quotes and blanks ignored), as an
        /// instrument answers it: "INT" or "INTERNAL" is INTernal.
        /// </summary>
        public static T ParseScpiStringToEnum<T>(string text) where T : struct
        {
            return (T)ParseScpiStringToEnum(typeof(T), text);
        }

        public static object ParseScpiStringToEnum(Type enumType, string text)
        {
            string value = text.Trim().Trim('"', '\'');
            foreach (string name in Enum.GetNames(enumType))
            {
                if (string.Equals(ScpiShortForm(name), value, StringComparison.OrdinalIgnoreCase) || string.Equals(name, value, StringComparison.OrdinalIgnoreCase))
                {
                    return Enum.Parse(enumType, name);
                }
            }
            throw new ArgumentException("'" + text + "' is not a " + enumType.Name);
        }
    }
}
