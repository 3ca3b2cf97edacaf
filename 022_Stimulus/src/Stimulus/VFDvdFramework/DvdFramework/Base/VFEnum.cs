using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named setting that takes a member of the enum T; the values offered for choice can be narrowed.
    /// </summary>
    public class VFEnum<T> : VFParameter<T> where T : struct
    {
        public VFEnum(string name, T value) : base(name, value)
        {
            VisibleEnumValues = (T[])Enum.GetValues(typeof(T));
        }

        public IEnumerable<T> VisibleEnumValues { get; private set; }

        public void SetVisibleEnumValues(IEnumerable<T> values)
        {
            VisibleEnumValues = new List<T>(values);
        }
    }
}
