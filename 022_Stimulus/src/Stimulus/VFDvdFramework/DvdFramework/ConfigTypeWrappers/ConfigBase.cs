/*
 * Typed wrappers turn one instrument configuration entry, named by an ID string, into a C# value,
 * with each subclass converting values to and from the text that VFDvdFramework's SetConfig and
 * GetConfig exchange. ConfigBase holds the instrument, the ID and a fallback value. While
 * DoNotConnect is set, Get returns that fallback instead of reading the instrument. Each subclass
 * has a static GetInstance that fills a caller-owned field passed by ref, so the wrapper is built
 * on first use and reused afterwards.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
    public abstract class ConfigBase<T> : IInstrumentParameter<T>
    {
        protected VFDvdFramework m_Instrument;
        protected string m_ID;
        protected T m_OfflineValue;
        /// <summary>
        /// Parses the text returned by GetConfig into the wrapper's type, and Get returns that
        /// result when connected; each subclass defines the accepted format.
        /// </summary>
        protected abstract T FromConfigString(string configString);

        protected ConfigBase(VFDvdFramework instrument, string id, T offlineValue)
        {
            m_Instrument = instrument;
            m_ID = id;
            m_OfflineValue = offlineValue;
        }

        public void Set(T value)
        {
            // The value goes through the overridable ToConfigString before being sent under this
            // wrapper's ID; unlike Get, this path does not consult DoNotConnect.
            m_Instrument.SetConfig(m_ID, ToConfigString(value));
        }

        public T Get()
        {
            // In offline mode no GetConfig call is made, and the offlineValue given to the
            // constructor is returned.
            if (m_Instrument.DoNotConnect)
            {
                return m_OfflineValue;
            }
            return FromConfigString(m_Instrument.GetConfig(m_ID));
        }

        /// <summary>
        /// Default text form is the value's own ToString; ConfigEnum relies on it, so enums are
        /// written as their member name.
        /// </summary>
        protected virtual string ToConfigString(T value)
        {
            return value.ToString();
        }
    }

    public class ConfigBoolean : ConfigBase<bool>
    {
        /// <summary>
        /// Builds a wrapper only when the referenced field is null; once it is set, later calls
        /// return the stored object and ignore the instrument, id and offlineValue passed in.
        /// </summary>
        public static ConfigBoolean GetInstance(ref ConfigBoolean wrapper, VFDvdFramework instrument, string id, bool offlineValue = false)
        {
            if (wrapper == null)
            {
                wrapper = new ConfigBoolean(instrument, id, offlineValue);
            }
            return wrapper;
        }

        internal ConfigBoolean(VFDvdFramework instrument, string id, bool offlineValue)
            : base(instrument, id, offlineValue)
        {
        }

        protected override string ToConfigString(bool value)
        {
            // Booleans travel as numeric text: false is written as "0.0" and true as "1.0".
            if (!value)
                return "0.0";
            return "1.0";
        }

        protected override bool FromConfigString(string configString)
        {
            // Only the exact text "1.0" reads as true; "1", "1.00" or "true" all read as false.
            return configString == "1.0";
        }
    }

    public class ConfigDouble : ConfigBase<double>
    {
        public static ConfigDouble GetInstance(ref ConfigDouble wrapper, VFDvdFramework instrument, string id, double offlineValue = 0)
        {
            if (wrapper == null)
            {
                wrapper = new ConfigDouble(instrument, id, offlineValue);
            }
            return wrapper;
        }

        internal ConfigDouble(VFDvdFramework instrument, string id, double offlineValue)
            : base(instrument, id, offlineValue)
        {
        }

        protected override string ToConfigString(double value)
        {
            // Invariant culture keeps the dot as decimal separator, so 0.5 is sent as "0.5" on any
            // machine locale and parses back the same way in FromConfigString.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override double FromConfigString(string configString)
        {
            // Throws FormatException when the instrument returns non-numeric text and
            // ArgumentNullException when it returns null.
            return Double.Parse(configString, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class ConfigEnum<TEnum> : ConfigBase<TEnum> where TEnum : struct, IConvertible
    {
        public static ConfigEnum<TEnum> GetInstance(ref ConfigEnum<TEnum> instance, VFDvdFramework instrument, string id, TEnum offlineValue = default(TEnum))
        {
            if (instance == null)
            {
                instance = new ConfigEnum<TEnum>(instrument, id, offlineValue);
            }
            return instance;
        }

        internal ConfigEnum(VFDvdFramework instrument, string id, TEnum offlineValue)
            : base(instrument, id, offlineValue)
        {
        }

        protected override TEnum FromConfigString(string configString)
        {
            // Reading is delegated to VFUtilities.ParseEnum, while writing uses the inherited
            // ToString.
            return Base.VFUtilities.ParseEnum<TEnum>(configString);
        }
    }
    public class ConfigInt : ConfigBase<int>
    {
        public static ConfigInt GetInstance(ref ConfigInt wrapper, VFDvdFramework instrument, string id, int offlineValue = 0)
        {
            if (wrapper == null)
            {
                wrapper = new ConfigInt(instrument, id, offlineValue);
            }
            return wrapper;
        }

        internal ConfigInt(VFDvdFramework instrument, string id, int offlineValue)
            : base(instrument, id, offlineValue)
        {
        }

        protected override string ToConfigString(int value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override int FromConfigString(string configString)
        {
            // Accepts integer text only, so a reply such as "3.0" throws FormatException.
            return Int32.Parse(configString, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    public class ConfigString : ConfigBase<string>
    {
        public static ConfigString GetInstance(ref ConfigString wrapper, VFDvdFramework instrument, string id, string offlineValue = "")
        {
            if (wrapper == null)
            {
                wrapper = new ConfigString(instrument, id, offlineValue);
            }
            return wrapper;
        }

        internal ConfigString(VFDvdFramework instrument, string id, string offlineValue)
            : base(instrument, id, offlineValue)
        {
            m_Instrument = instrument;
            m_OfflineValue = offlineValue;
        }

        protected override string ToConfigString(string value)
        {
            // Strings pass through unchanged in both directions.
            return value;
        }

        protected override string FromConfigString(string configString)
        {
            return configString;
        }
    }
}
