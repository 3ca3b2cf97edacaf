/*
 * Gives an M819x module's system channel control over auto-update and over applying pending
 * settings. Each call forwards to an M819xASystemScpiChannel created for the channel's identifier.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public class M819xASystemChannel : VFAgM8000Channel
    {
        //Values
        private M819xASystemScpiChannel m_ScpiChannel;

        public M819xASystemChannel(M819xAModule module, string identifier)
            : base(module, identifier)
        {
            m_ScpiChannel = new M819xASystemScpiChannel(module.System, identifier);
        }

        public void EnableAutoUpdate()
        {
            m_ScpiChannel.AutoUpdate.Set(true);
        }

        public void DisableAutoUpdate()
        {
            m_ScpiChannel.AutoUpdate.Set(false);
        }

        public void Apply()
        {
            m_ScpiChannel.Apply();
        }

        /// <summary>
        /// The answer comes from the SCPI channel on every call; nothing is cached here.
        /// </summary>
        public bool IsApplyPending()
        {
            return m_ScpiChannel.IsApplyPending();
        }
    }
}
