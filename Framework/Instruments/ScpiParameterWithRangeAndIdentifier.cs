namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of one location of an instrument with a range: GetMin and GetMax send
    /// "&lt;header&gt;? '&lt;identifier&gt;',MIN" and "...,MAX".
    /// </summary>
    public class ScpiParameterWithRangeAndIdentifier<T> : ScpiParameterWithRange<T>
    {
        public ScpiParameterWithRangeAndIdentifier(VFVisaInstrument instrument, string identifier, string header, T offlineValue, T offlineMin, T offlineMax)
            : base(instrument, identifier, header, offlineValue, offlineMin, offlineMax)
        {
        }
    }
}
