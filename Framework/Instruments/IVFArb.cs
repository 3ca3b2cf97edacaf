namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// An arbitrary waveform generator with channels; its stimulus members act on all channels.
    /// </summary>
    public interface IVFArb : IVFStimulus
    {
        /// <summary>
        /// GetNumberOfChannels bounds the channel numbers; this interface does not fix their base.
        /// </summary>
        IVFArbChannel GetChannel(int channel);
        int GetNumberOfChannels();
        AwgParameter GetAwgParameter();
        bool GetOutputProtectionState();
        void SetClockSource(ClockSourceE source);
        void CombineChannels(bool combine);
        void SetFrequencyCouplingState(bool enabled);
        void SetExternalFrequency(double frequency);
        void SetTriggerParameters(double threshold, ArmSlopeE slope, bool terminated);
        void SetTriggerSource(ArmSourceE source);
        string GetOptions();
        void Start();
        void Stop();
        /// <summary>
        /// Declared here because IVFArb extends only IVFStimulus, not IVFInstrument.
        /// </summary>
        void Disconnect();
    }
}
