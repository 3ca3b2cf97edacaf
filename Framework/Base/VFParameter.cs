using System;
using System.Globalization;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named setting holding a value of type T.
    /// </summary>
    public class VFParameter<T> : VFObject, IVFParameter
    {
        public VFParameter(string name, T value) : base(name)
        {
            Value = value;
        }

        public T Value { get; set; }

        public VFAccessRights AccessRights { get; } = new VFAccessRights();

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFParameter<T>)obj).Value = Value;
        }

        public override string ToString()
        {
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        public override bool FromString(string str)
        {
            try
            {
                Value = (T)Convert.ChangeType(str, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return false;
            }
        }
    }
}
