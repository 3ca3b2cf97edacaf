using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A SCPI command as an action: it sends "&lt;header&gt;", or "&lt;header&gt; &lt;argument&gt;".
    /// </summary>
    public static class ScpiCommand
    {
        public static Action Create(VFVisaInstrument instrument, string header)
        {
            return () => instrument.SendCommand(header);
        }

        public static Action<T> Create<T>(VFVisaInstrument instrument, string header)
        {
            return argument => instrument.SendCommand(header + " " + ScpiValue.ToScpiString(argument));
        }
    }
}
