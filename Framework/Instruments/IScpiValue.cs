namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A value that writes itself as SCPI text and reads itself from an instrument's reply to a query; a SCPI
    /// parameter of such a type leaves both to the value.
    /// </summary>
    public interface IScpiValue<T>
    {
        string ToScpiString(T value);

        /// <summary>
        /// The implementer sends the query on the given instrument and parses the reply itself.
        /// </summary>
        T FromInstrument(VFVisaInstrument instrument, string query);
    }
}
