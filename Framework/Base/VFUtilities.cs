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
        /// The member of TEnum named by the text.
        /// </summary>
        public static TEnum ParseEnum<TEnum>(string value) where TEnum : struct, IConvertible
        {
            return (TEnum)Enum.Parse(typeof(TEnum), value);
        }
    }
}
