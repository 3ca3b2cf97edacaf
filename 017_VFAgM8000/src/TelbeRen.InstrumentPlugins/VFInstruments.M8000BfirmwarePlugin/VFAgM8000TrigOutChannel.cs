/*
 * A trigger output channel that reads and writes delay, divider and mode through its SCPI channel,
 * which it also exposes as its amplifier channel.
 */
namespace TelbeRen.DormeDor.Instruments
{
    #region M8000TrigOutChannel
    public class M8000TrigOutChannel : VFAgM8000Channel,
                                       IM8000AmplifierOutChannel
    {
        private M8000TrigOutScpiChannel m_ScpiChannel;

        #region IM8000AmplifierOutChannel members
        public IAmplifierScpiChannel AmplifierChannel { get { return m_ScpiChannel; } }
        #endregion

        public M8000TrigOutChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            m_ScpiChannel = new M8000TrigOutScpiChannel(this.System, identifier);
        }

        /// <summary>
        /// The casts select the typed IInstrumentParameter view, so Get and Set work directly on
        /// double for the delay and on int for the divider.
        /// </summary>
        public double GetOutputTriggerDelay()
        {
            return ((IInstrumentParameter<double>)m_ScpiChannel.OutputTriggerDelay).Get();
        }

        public int GetOutputTriggerDivider()
        {
            return ((IInstrumentParameter<int>)m_ScpiChannel.OutputTriggerDivider).Get();
        }

        public M8000OutTrigModeE GetOutputTriggerMode()
        {
            return m_ScpiChannel.OutputTriggerMode.Get();
        }

        public void SetOutputTriggerDelay(double delay)
        {
            ((IInstrumentParameter<double>)m_ScpiChannel.OutputTriggerDelay).Set(delay);
        }

        public void SetOutputTriggerDivider(int divider)
        {
            ((IInstrumentParameter<int>)m_ScpiChannel.OutputTriggerDivider).Set(divider);
        }

        /// <summary>
        /// Reads the current mode first and writes only when it differs. Setting a mode that is
        /// already active costs one read and no write.
        /// </summary>
        public void SetOutputTriggerMode(M8000OutTrigModeE mode)
        {
            if (GetOutputTriggerMode() != mode)
                m_ScpiChannel.OutputTriggerMode.Set(mode);
        }
    }
    #endregion
}
