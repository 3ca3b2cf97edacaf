namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// M8041A out channel
    /// </summary>
    public class M8041AOutChannel : VFAgM8000Channel, IM8000AmplifierOutChannel
    {

        private M8041AScpiChannel m_M8041AChannel;

        /// <summary>
        /// Only the amplifier interface of the M8041A SCPI channel is exposed through this channel.
        /// </summary>
        public IAmplifierScpiChannel AmplifierChannel { get { return m_M8041AChannel; } }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="module">Reference to instrument object.</param>
        /// <param name="identifier">Channel identifier: 1,2,3,4</param>
        public M8041AOutChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            // The SCPI channel is built from the same system and identifier as the base channel.
            m_M8041AChannel = new M8041AScpiChannel(System, identifier);
        }
    }
}
