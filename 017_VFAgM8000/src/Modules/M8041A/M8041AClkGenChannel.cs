/*
 * Specializes the shared clock-generator channel for the M8041A by giving it an M8041A-specific
 * SCPI channel, built from the system and identifier.
 */
namespace TelbeRen.DormeDor.Instruments
{
    internal class M8041AClkGenChannel : M8000ClkGenChannel
    {
        // -------------------------------------------------------------------
        internal M8041AClkGenChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            this.m_ScpiChannel = new M8041AClkGenScpiChannel(this.System, identifier);
        }
    }
}
