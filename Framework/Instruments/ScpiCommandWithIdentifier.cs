using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI command on one location as an action: it sends "&lt;header&gt; '&lt;identifier&gt;'", or
    /// "&lt;header&gt; '&lt;identifier&gt;',&lt;a1&gt;,&lt;a2&gt;,&lt;a3&gt;".
    /// </summary>
    public static class ScpiCommandWithIdentifier
    {
        public static Action GetInstance(VFVisaInstrument instrument, string identifier, string header)
        {
            return ScpiCommand.Create(instrument, header + " '" + identifier + "'");
        }

        public static Action<T1, T2, T3> GetInstance<T1, T2, T3>(VFVisaInstrument instrument, string identifier, string header)
        {
            return (argument1, argument2, argument3) => instrument.SendCommand(header + " '" + identifier + "'," + ScpiValue.ToScpiString(argument1)
                + "," + ScpiValue.ToScpiString(argument2) + "," + ScpiValue.ToScpiString(argument3));
        }
    }
}
