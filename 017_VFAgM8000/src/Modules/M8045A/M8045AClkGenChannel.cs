/*
 * Gives the M8045A clock-generator channel its own SCPI channel, and passes clock-multiplier
 * frequency detection straight to that SCPI channel's detection call.
 */
namespace TelbeRen.DormeDor.Instruments
{
    internal class M8045AClkGenChannel : M8000ClkGenChannel
    {
        // -------------------------------------------------------------------
        public M8045AClkGenChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            m_ScpiChannel = new M8045AClkGenScpiChannel(System, identifier);
        }

        // -------------------------------------------------------------------
        public override void DetectClkMultFrequency()
        {
            m_ScpiChannel.DetectClkMultiplierFrequency();
        }
    }
}
