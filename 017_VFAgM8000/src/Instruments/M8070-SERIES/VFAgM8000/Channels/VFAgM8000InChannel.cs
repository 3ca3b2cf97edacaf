/*
 * Sends input threshold and termination voltage settings for one input channel as text commands,
 * with the channel identifier quoted as the first argument.
 */
using System.Globalization;

namespace TelbeRen.DormeDor.Instruments
{
    public class VFAgM8000InChannel : VFAgM8000Channel
    {
        #region Class construction

        /// <summary>
        /// Creates a VFAgM8000InChannel object.
        /// </summary>
        /// <param name="identifier">"1" or "2"</param>
        public VFAgM8000InChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
        }

        public void SetInputVoltageTreshold(double threshold)
        {
            // Invariant culture keeps a value like 0.25 written as "0.25", so a comma decimal
            // separator never appears to split it into an extra argument.
            SendCommand(string.Format(CultureInfo.InvariantCulture, ":INP:THR '{0}',{1}", Identifier, threshold));
        }

        public void SetInputTerminationVoltage(double voltage)
        {
            SendCommand(string.Format(CultureInfo.InvariantCulture, ":INP:TVOL '{0}',{1}", Identifier, voltage));
        }

        #endregion
    }
}
