using System;

namespace TelbeRen.DormeDor.Instruments.Functions
{
    /// <summary>
    /// Marks a member that needs an instrument option, named as the instrument lists it (e.g. "PAT Pattern Option").
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class InstrumentOptionAttribute : Attribute
    {
        public InstrumentOptionAttribute(string optionName)
        {
            OptionName = optionName;
        }

        public string OptionName { get; private set; }
    }
}
