/*
 * Represents one output channel of the module in M8054AModule. It exposes signal-state, amplifier,
 * multitone sinusoidal and random interference parameters by forwarding each property to one
 * M8054AScpiChannel created in the constructor. The same SCPI object is handed out under three
 * interface types, so callers reach one shared parameter set whichever interface they use. Random
 * interference and coupling settings are read from that object too.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public class M8054AOutChannel : VFAgM8000Channel, IM8000SignalState, IM8000AmplifierOutChannel, IM8000DataOutChannel, IM8000MultitoneSinusoidalInterferenceSource, IM8000CouplingChannel, IM8000RandomInterferenceSource
    {
        /// <summary>
        /// This single SCPI channel backs every parameter property below; nothing is cached in the
        /// wrapper itself.
        /// </summary>
        M8054AScpiChannel m_ScpiChannel;

        public ISignalStateScpiChannel SignalStateScpiChannel
        {
            get { return m_ScpiChannel; }
        }

        public IAmplifierScpiChannel AmplifierChannel
        {
            get { return m_ScpiChannel; }
        }

        public IMultitoneSinusoidalInterferenceScpiChannel MultitoneSinusoidalInterferenceChannel
        {
            get { return m_ScpiChannel; }
        }

        /// <summary>
        /// Uses as, so this is null, rather than throwing, when the owning module does not
        /// implement IM8000ConfigurableMemoryModule.
        /// </summary>
        public IM8000ConfigurableMemoryModule CouplingModule
        {
            get { return Module as IM8000ConfigurableMemoryModule; }
        }

        /// <summary>
        /// Direct cast, so reading this throws InvalidCastException if the owning module is not an
        /// M819xAModule.
        /// </summary>
        public M819xAModule AwgModule { get { return (M819xAModule) Module; } }

        public M8054AOutChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            // Built from the system and the channel's full identifier, such as M1.DataOut1 as
            // composed by the module's CreateChannels.
            m_ScpiChannel = new M8054AScpiChannel(System, identifier);
        }

        public IInstrumentParameter<M8000MultiChannelCouplingE> ChannelCoupling
        {
            get
            {
                return m_ScpiChannel.ChannelCoupling;
            }
        }

        /// <summary>
        /// State, mode, amplitude, frequency limits, crest factor and crest factor unit all read
        /// straight through to the SCPI channel. The ranged ones come back as
        /// IInstrumentParameterWithRange objects.
        /// </summary>
        public IInstrumentParameter<bool> RandomInterferenceOutputState
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceOutputState;
            }
        }

        public IInstrumentParameter<InterferenceMode> RandomInterferenceMode
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceMode;
            }
        }

        public IInstrumentParameterWithRange<double> RandomInterferenceAmplitude
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceAmplitude;
            }
        }

        public IInstrumentParameterWithRange<double> RandomInterferenceHighestFrequency
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceHighestFrequency;
            }
        }

        public IInstrumentParameterWithRange<double> RandomInterferenceLowestFrequency
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceLowestFrequency;
            }
        }

        public IInstrumentParameterWithRange<double> RandomInterferenceCrestFactor
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceCrestFactor;
            }
        }

        public IInstrumentParameter<M8000CrestFactorUnitE> RandomInterferenceCrestFactorUnit
        {
            get
            {
                return m_ScpiChannel.RandomInterferenceCrestFactorUnit;
            }
        }

        public IInstrumentParameter<double> SinusoidalInterferenceFrequency
        {
            get
            {
                return m_ScpiChannel.SinusoidalInterferenceFrequency;
            }
        }

        public IInstrumentParameterWithRange<double> MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor
        {
            get
            {
                return m_ScpiChannel.MultitoneSinusoidalInterferenceAmplitudeCorrectionFactor;
            }
        }

        /// <summary>
        /// Not a SCPI property: each read calls GenerateSinusoidalInterferenceSource1 on this
        /// channel and returns its result. The second source does the same with
        /// GenerateSinusoidalInterferenceSource2.
        /// </summary>
        public M8000AwgSinusoidalInterferenceSource SinusoidalInterferenceSource1
        {
            get
            {
                return this.GenerateSinusoidalInterferenceSource1();
            }
        }

        public M8000AwgSinusoidalInterferenceSource SinusoidalInterferenceSource2
        {
            get
            {
                return this.GenerateSinusoidalInterferenceSource2();
            }
        }
    }
}
