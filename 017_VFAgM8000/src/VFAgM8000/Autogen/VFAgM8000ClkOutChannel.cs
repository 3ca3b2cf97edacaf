/*
 * Provides clock-output channels for M8000 modules. M8000ClkOutChannel builds one
 * M8041AScpiChannel and exposes that same object through its amplifier, jitter, RSsc and SRj
 * interface properties, and it sets the output divider as a typed setting.
 * VFAgM8000ClnClkOutChannelMux instead sends the divider as a raw command with the quoted
 * identifier.
 */
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The class for representing a clock out channel of a module inside VFAgM8000.
    /// This represents the OUTPut:CHannel[1..2] subsystem.
    /// </summary>
    public class M8000ClkOutChannel
        : VFAgM8000Channel
        , IM8000AmplifierOutChannel
        , IM8000JitterOutChannel
        , IM8000RSscJitterOutChannel
        , IM8000SRjOutChannel
    {
        /// <summary>
        /// The single SCPI object behind all four interface properties, so a setting made through
        /// any of them goes to the same channel.
        /// </summary>
        private M8041AScpiChannel m_ScpiChannel;

        public IAmplifierScpiChannel AmplifierChannel
        {
            get { return m_ScpiChannel; }
        }

        public IJitterScpiChannel JitterChannel
        {
            get { return m_ScpiChannel; }
        }

        public IRSscScpiChannel RSscChannel
        {
            get { return m_ScpiChannel; }
        }

        public ISRjScpiChannel SRjChannel
        {
            get { return m_ScpiChannel; }
        }

        public M8000ClkOutChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            m_ScpiChannel = new M8041AScpiChannel(System, identifier);
        }

        public void SetClkOutputDivider(M8000ClkOutputDividerE clkOutputDivider)
        {
            m_ScpiChannel.ClockOutputDivider.Set(clkOutputDivider);
        }
    }

    internal class VFAgM8000ClnClkOutChannelMux : VFAgM8000Channel
    {
        public VFAgM8000ClnClkOutChannelMux(M8000Module module, string identifier)
            : base(module, identifier) { }

        public void SetClkOutputDivider(int clkOutputDivider)
        {
            // The divider is written after the quoted identifier, so 4 gives ":OUTP:DIV
            // '<identifier>',4".
            SendCommand($":OUTP:DIV '{Identifier}',{clkOutputDivider}");
        }
    }
}
