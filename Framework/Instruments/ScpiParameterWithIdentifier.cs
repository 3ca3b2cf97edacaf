namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of one location of an instrument (a channel such as 'M1.DataOut1'): Set sends
    /// "&lt;header&gt; '&lt;identifier&gt;',&lt;value&gt;", Get sends "&lt;header&gt;? '&lt;identifier&gt;'".
    /// </summary>
    public class ScpiParameterWithIdentifier<T> : ScpiParameter<T>
    {
        public ScpiParameterWithIdentifier(VFVisaInstrument instrument, string identifier, string header, T offlineValue)
            : base(instrument, identifier, header, offlineValue)
        {
        }
    }
}
