/*
 * Output channel of an M8196A module, built the same way as the M8195A channel but over an
 * M8196AScpiChannel. A single SCPI channel object serves the signal state, amplifier and multitone
 * interference views. Coupling and random interference parameters are cast from it on each read,
 * and CouplingModule and AwgModule are casts of the owning Module.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public class M8196AOutChannel : VFAgM8000Channel, IM8000SignalState, IM8000AmplifierOutChannel,
        IM8000DataOutChannel, IM8000MultitoneSinusoidalInterferenceSource, IM8000CouplingChannel, IM8000RandomInterferenceSource
    {
        private M8196AScpiChannel m_ScpiChannel;

        public ISignalStateScpiChannel SignalStateScpiChannel => m_ScpiChannel;
        public IAmplifierScpiChannel AmplifierChannel => m_ScpiChannel;
        public IMultitoneSinusoidalInterferenceScpiChannel MultitoneSinusoidalInterferenceChannel =>
            m_ScpiChannel;

        /// <summary>
        /// When the channel is created by M8196AModule, both casts succeed, since that class
        /// derives from M819xAModule and implements IM8000ConfigurableMemoryModule; any other
        /// module type makes them throw.
        /// </summary>
        public IM8000ConfigurableMemoryModule CouplingModule => (IM8000ConfigurableMemoryModule)Module;
        public M819xAModule AwgModule => (M819xAModule)Module;

        public M8196AOutChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            // Built once per channel from the system and the full channel identifier, which
            // M8196AModule.CreateChannels forms as module identifier, dot, channel name.
            m_ScpiChannel = new M8196AScpiChannel(System, identifier);
        }

        public IInstrumentParameter<M8000MultiChannelCouplingE> ChannelCoupling =>
            (IInstrumentParameter<M8000MultiChannelCouplingE>)m_ScpiChannel.ChannelCoupling;

        /// <summary>
        /// Run-time casts: an object that does not implement the requested parameter interface
        /// makes the property throw.
        /// </summary>
        public IInstrumentParameter<bool> RandomInterferenceOutputState => (IInstrumentParameter<bool>)m_ScpiChannel.RandomInterferenceOutputState;
        public IInstrumentParameter<InterferenceMode> RandomInterferenceMode => (IInstrumentParameter<InterferenceMode>)m_ScpiChannel.RandomInterferenceMode;
        public IInstrumentParameterWithRange<double> RandomInterferenceAmplitude => (IInstrumentParameterWithRange<double>)m_ScpiChannel.RandomInterferenceAmplitude;
        public IInstrumentParameterWithRange<double> RandomInterferenceHighestFrequency => (IInstrumentParameterWithRange<double>)m_ScpiChannel.RandomInterferenceHighestFrequency;
        public IInstrumentParameterWithRange<double> RandomInterferenceLowestFrequency => (IInstrumentParameterWithRange<double>)m_ScpiChannel.RandomInterferenceLowestFrequency;
        public IInstrumentParameterWithRange<double> RandomInterferenceCrestFactor => (IInstrumentParameterWithRange<double>)m_ScpiChannel.RandomInterferenceCrestFactor;
        public IInstrumentParameter<M8000CrestFactorUnitE> RandomInterferenceCrestFactorUnit => (IInstrumentParameter<M8000CrestFactorUnitE>)m_ScpiChannel.RandomInterferenceCrestFactorUnit;

        public IInstrumentParameter<double> SinusoidalInterferenceFrequency => m_ScpiChannel.SinusoidalInterferenceFrequency;
        public IInstrumentParameterWithRange<double> MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor => m_ScpiChannel.MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor;
        /// <summary>
        /// Each read makes a new call to the Generate extension.
        /// </summary>
        public M8000AwgSinusoidalInterferenceSource SinusoidalInterferenceSource1 => this.GenerateSinusoidalInterferenceSource1();
        public M8000AwgSinusoidalInterferenceSource SinusoidalInterferenceSource2 => this.GenerateSinusoidalInterferenceSource2();
    }
}
