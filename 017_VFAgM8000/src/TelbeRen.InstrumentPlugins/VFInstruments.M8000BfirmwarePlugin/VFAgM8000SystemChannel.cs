/*
 * Wraps the system-wide channel of an M8000 module. Its global jitter, output and SSC switches and
 * its sequence break are each forwarded to one SCPI channel object.
 */
namespace TelbeRen.DormeDor.Instruments
{
    #region M8000SystemChannel
    public class M8000SystemChannel : VFAgM8000Channel,
                                      IM8000InputSignalState, IM8000SignalState
    {
        /// <summary>
        /// Built once in the constructor from the module's system and the identifier. The same
        /// object backs both signal-state interface properties.
        /// </summary>
        private M8000SystemScpiChannel m_ScpiChannel;

        #region IM8000SignalState members
        public ISignalStateScpiChannel SignalStateScpiChannel { get { return m_ScpiChannel; } }
        #endregion

        #region IM8000InputSignalState members
        public IInputSignalStateScpiChannel InputSignalStateScpiChannel { get { return m_ScpiChannel; } }
        #endregion

        public M8000SystemChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            m_ScpiChannel = new M8000SystemScpiChannel(this.System, identifier);
        }

        /// <summary>
        /// Each global setter and getter is a single Set, Get or Invoke on the SCPI channel, with
        /// no caching or comparison in this class.
        /// </summary>
        public void SetGlobalJitterState(bool enable)
        {
            m_ScpiChannel.GlobalJitterState.Set(enable);
        }

        public bool GetGlobalJitterState()
        {
            return m_ScpiChannel.GlobalJitterState.Get();
        }

        public void SetGlobalOutputState(bool enable)
        {
            m_ScpiChannel.GlobalOutputState.Set(enable);
        }

        public void SetGlobalSscState(bool enable)
        {
            m_ScpiChannel.GlobalSscState.Set(enable);
        }

        public bool GetGlobalSscState()
        {
            return m_ScpiChannel.GlobalSscState.Get();
        }

        public void BreakSequence()
        {
            m_ScpiChannel.BreakSequence.Invoke();
        }
    }
    #endregion
}
