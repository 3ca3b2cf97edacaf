namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A reply of comma-separated values, one string each.
    /// </summary>
    public struct ScpiValueStringArray : IScpiValue<string[]>
    {
        public string ToScpiString(string[] value)
        {
            return ScpiValue.ToScpiString(value);
        }

        public string[] FromInstrument(VFVisaInstrument instrument, string query)
        {
            return ScpiValue.FromScpiString<string[]>(instrument.QueryString(query), query);
        }
    }
}
