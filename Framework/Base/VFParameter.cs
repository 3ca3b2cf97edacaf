using System;
using System.Collections.Generic;
using System.Globalization;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named setting of type T; ValueChanged is raised when a new value is set.
    /// </summary>
    public class VFParameter<T> : VFObject, IVFParameter
    {
        private T m_Value;

        public VFParameter(string name, T value) : base(name)
        {
            m_Value = value;
        }

        public T Value
        {
            get { return m_Value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(m_Value, value))
                {
                    return;
                }
                m_Value = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public VFAccessRights AccessRights { get; } = new VFAccessRights();

        public event EventHandler ValueChanged;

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

        /// <summary>
        /// Whether Save stores the setting.
        /// </summary>
        public bool SaveProperty { get; set; }

        /// <summary>
        /// Reads the setting stored under the key and the name (VFXml2Serializer); false when none is stored.
        /// </summary>
        public bool Load(string parentKey)
        {
            string text = VFXml2Serializer.Instance.GetSetting(parentKey, Name);
            return text != null && FromString(text);
        }

        /// <summary>
        /// Stores the setting under the key and the name when SaveProperty is set; SaveSettingsFile writes it.
        /// </summary>
        public bool Save(string parentKey)
        {
            if (!SaveProperty)
            {
                return false;
            }
            // a number is stored in full (round-trip form), not as its display text with a unit
            VFXml2Serializer.Instance.SetSetting(parentKey, Name, Value is double number ? number.ToString("R", CultureInfo.InvariantCulture) : ToString());
            return true;
        }
    }
}
