namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of one location of an instrument kept per key (a preset register): Set sends
    /// "&lt;header&gt; '&lt;identifier&gt;',&lt;key&gt;,&lt;value&gt;", Get sends "&lt;header&gt;? '&lt;identifier&gt;',&lt;key&gt;".
    /// </summary>
    public class ScpiParameterWithIdentifier<TKey, T> : ScpiParameter<TKey, T>
    {
        public ScpiParameterWithIdentifier(VFVisaInstrument instrument, string identifier, string header, T offlineValue)
            : base(instrument, identifier, header, offlineValue)
        {
        }
    }
}
