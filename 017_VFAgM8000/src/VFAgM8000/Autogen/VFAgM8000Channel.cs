/*
 * Models the channels of an M8000 module as instrument objects that send and query SCPI commands
 * addressed by a channel identifier. VFAgM8000Channel holds the owning module and identifier and
 * passes the module's system to its base as the parent. It forwards option checks and the
 * sequence-restart flag to the module. M8000ClkGenChannel implements the clock-generator interface
 * by reading and writing typed settings on a SCPI channel object that derived classes supply.
 * M8062AClkGenChannel keeps its own SCPI channel only for the data rate. It forwards every other
 * clock setting to a linked M8041A clock channel, which must be assigned through
 * DataModuleClkGenChannel before those calls.
 */
using System;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The base class for representing a channel of a module inside VFAgM8000.
    /// </summary>
    public class VFAgM8000Channel : VFVisaInstrumentChannel
    {
        /// <summary>
        /// Owning module, fixed at construction; option checks and CanRestartSequence are answered
        /// by it, so every channel of one module gets the same answers.
        /// </summary>
        private M8000Module m_Module;
        /// <summary>
        /// Quoted with single quotes inside the SCPI commands this class builds, for example
        /// ":DATA:SEQ:BLOC:IDEN? '&lt;identifier&gt;'".
        /// </summary>
        private string m_Identifier;

        /// <summary>
        /// The module's system becomes the base parent, and the System property casts that parent
        /// back to VFAgM8000.
        /// </summary>
        public VFAgM8000Channel(M8000Module module, string identifier) : base(module.System, -1)
        {
            m_Module = module;
            m_Identifier = identifier;
        }

        /// <summary>
        /// Connect, Disconnect and Preset do nothing at this level; derived channels may override
        /// them.
        /// </summary>
        public virtual void Connect() { }
        public override void Disconnect() { }
        public virtual void Preset() { }

        public bool IsOptionInstalled(M8000OptionE option)
        {
            return Module.IsOptionInstalled(option);
        }

        /// <summary>
        /// Gets the system that instantiated this instance.
        /// </summary>
        public VFAgM8000 System { get { return (VFAgM8000)m_Parent; } }

        /// <summary>
        /// Gets the module that this channel is mapped to.
        /// </summary>
        public M8000Module Module { get { return m_Module; } }

        /// <summary>
        /// Gets the SCPI-identifier of a specific channel.
        /// The identifier is of the form MXXXX:IOY with: <br/>
        /// "M" beeing the module number, <br/>
        /// XXXX is the module's model number (without the leading 'M'), <br/>
        /// "I" indicates if it is an input or output module and <br/>
        /// "Y" is the channel number.
        /// </summary>
        public string Identifier { get { return m_Identifier; } }

        /// <summary>
        /// Gets the block number of the currently playing sequence.
        /// </summary>
        /// <returns></returns>
        public int GetCurrentSequenceBlockNumber()
        {
            // Without a connection no query is sent, and block 1 is reported.
            if (!Connected) return 1;

            // The first argument is the label handed to QueryInt together with the query text.
            return QueryInt($"Current Sequence Block Number", $":DATA:SEQ:BLOC:IDEN? '{Identifier}'");
        }

        /// <summary>
        /// Gets a value indicating whether the currently playing sequence can be restarted.
        /// </summary>
        public bool CanRestartSequence { get { return m_Module.BoundSequenceCanBeRestarted; } }

        /// <summary>
        /// Restarts the currently playing sequence.
        /// The command is unsafe and not guaranteed to work.
        /// </summary>
        [Obsolete("Not actually obsolete, but dangerous. " +
            "Using this can ruin the sequencer synchronization. " +
            "If possible, restart on the sequence level, not the channel level.")]
        public void RestartSequence() { SendCommand($":DATA:SEQ:REST:IDEN '{Identifier}'"); }
    }

    /// <summary>
    /// Abstract base for clock-generator channels whose settings map one to one onto m_ScpiChannel.
    /// Data rate and frequency are the same value here: GetDataRate, its min and max return the
    /// frequency values, and SetDataRate calls SetFrequency unchanged.
    /// </summary>
    internal abstract class M8000ClkGenChannel : VFAgM8000Channel, IM8000ClkGenChannel
    {
        /// <summary>
        /// Not assigned by this class's constructor; a derived class must create it before any
        /// interface method runs.
        /// </summary>
        protected M8000ClkGenScpiChannel m_ScpiChannel;

        protected M8000ClkGenChannel(M8000Module module, string identifier) : base(module, identifier) { }

        #region IM8000ClkGenChannel

        public M8000ClockSourceE GetSource()
        {
            return m_ScpiChannel.Source.Get();
        }

        public void SetSource(M8000ClockSourceE source)
        {
            m_ScpiChannel.Source.Set(source);
        }

        public double GetDataRate()
        {
            return GetFrequency();
        }

        public double GetDataRateMin()
        {
            return GetFrequencyMin();
        }

        public double GetDataRateMax()
        {
            return GetFrequencyMax();
        }

        public void SetDataRate(double dataRate)
        {
            SetFrequency(dataRate);
        }

        public double GetFrequency()
        {
            return m_ScpiChannel.Frequency.Get();
        }

        public double GetFrequencyMin()
        {
            return m_ScpiChannel.Frequency.GetMin();
        }

        public double GetFrequencyMax()
        {
            return m_ScpiChannel.Frequency.GetMax();
        }

        /// <summary>
        /// No-op when disconnected. Reads the current frequency and returns without writing or
        /// waiting when it exactly equals the request. Otherwise it writes the frequency and
        /// returns only after System.WaitForRunning does.
        /// </summary>
        public void SetFrequency(double frequency)
        {
            if (!Connected) return;
            if (GetFrequency() == frequency) return;

            m_ScpiChannel.Frequency.Set(frequency);
            this.System.WaitForRunning();
        }

        public void SetRefClockFrequency(RefClkFrequencyE frequency)
        {
            m_ScpiChannel.RefClockFrequency.Set(frequency);
        }

        public void SetClkMultFrequencyDivider(int divider)
        {
            m_ScpiChannel.ClockMultiplierFrequencyDivider.Set(divider);
        }

        public void SetClkMultFrequencyMultiplier(int multiplier)
        {
            m_ScpiChannel.ClockMultiplierFrequencyMultiplier.Set(multiplier);
        }

        public void SetClkMultLoopBandwidth(M8000ClkMultLoopBandwidthE loopBandwidth)
        {
            m_ScpiChannel.ClockMultiplierLoopBandwidth.Set(loopBandwidth);
        }

        /// <summary>
        /// Virtual, so a derived clock channel can replace the detection step.
        /// </summary>
        public virtual void DetectClkMultFrequency()
        {
            m_ScpiChannel.DetectClkMultiplierFrequency.Invoke();
        }

        public bool GetSscState()
        {
            return m_ScpiChannel.SscState.Get();
        }

        public void SetSscState(bool enable)
        {
            // Reads the state first and writes only when it would change.
            if (GetSscState() == enable) return;
            m_ScpiChannel.SscState.Set(enable);
        }

        public void SetSscDeviation(double deviationPerCent)
        {
            m_ScpiChannel.SscDeviation.Set(deviationPerCent);
        }

        /// <summary>
        /// Throws unless the SSC type is already asymmetric, so this call never changes the type.
        /// The up and down deviations are then sent in one transaction, so they reach the
        /// instrument together.
        /// </summary>
        public void SetSscUpDownDeviation(double upDeviationPercent, double downDeviationPercent)
        {
            EnsureSscTypeAsymmetric();
            m_ScpiChannel.BeginTransaction();
            m_ScpiChannel.SscUpDeviation.Set(upDeviationPercent);
            m_ScpiChannel.SscDownDeviation.Set(downDeviationPercent);
            m_ScpiChannel.ExecuteTransaction();
        }

        /// <summary>
        /// Reads the SSC type from the instrument on every call. Any other type throws, with a
        /// message pointing to SetSscDeviation or to setting the asymmetric type first.
        /// </summary>
        private void EnsureSscTypeAsymmetric()
        {
            var sscType = GetSscType();
            var requiredSscType = M8000SscTypeE.ASYMmetric;
            if (sscType != requiredSscType)
            {
                throw new Exception($"Setting explicit up or down deviation would change SSC Type from {sscType} to {requiredSscType}. " +
                    $"Please use SetSscDeviation(double) instead or enable SSC Type {requiredSscType} first.");
            }
        }

        public void SetSscFrequency(double frequency)
        {
            m_ScpiChannel.SscFrequency.Set(frequency);
        }

        public M8000SscTypeE GetSscType()
        {
            return m_ScpiChannel.SscType.Get();
        }

        public void SetSscType(M8000SscTypeE sscType)
        {
            m_ScpiChannel.SscType.Set(sscType);
        }

        public M8000SscProfileE GetSscProfile()
        {
            return m_ScpiChannel.SscProfile.Get();
        }

        public void SetSscProfile(M8000SscProfileE sscProfile)
        {
            m_ScpiChannel.SscProfile.Set(sscProfile);
        }

        public string GetSscArbitraryShape()
        {
            return m_ScpiChannel.SscArbitraryShape.Get();
        }

        public void SetSscArbitraryShape(string sscShapeFilePath)
        {
            m_ScpiChannel.SscArbitraryShape.Set(sscShapeFilePath);
        }
        #endregion
    }

    /// <summary>
    /// Clock channel whose data rate lives on its own SCPI channel while the source, frequency,
    /// clock multiplier and SSC settings are handled by the linked M8041A channel.
    /// </summary>
    internal class M8062AClkGenChannel : VFAgM8000Channel, IM8000ClkGenChannel
    {
        /// <summary>
        /// Used only for data-rate queries and for the data-rate write when the clock source is
        /// Data.
        /// </summary>
        private M8062AClkGenScpiChannel m_ScpiChannel;

        /// <summary>
        /// Stays null until assigned through the property; every member except the data-rate
        /// getters depends on it.
        /// </summary>
        private M8041AClkGenChannel m_DataModuleClkGenChannel;

        internal M8062AClkGenChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            m_ScpiChannel = new M8062AClkGenScpiChannel(System, identifier);
        }

        internal M8041AClkGenChannel DataModuleClkGenChannel
        {
            get { return m_DataModuleClkGenChannel; }
            set { m_DataModuleClkGenChannel = value; }
        }

        #region IM8000ClkGenChannel

        /// <summary>
        /// The clock source is read and written on the linked data-module channel, and SetDataRate
        /// checks it there too.
        /// </summary>
        public M8000ClockSourceE GetSource()
        {
            return DataModuleClkGenChannel.GetSource();
        }

        public void SetSource(M8000ClockSourceE source)
        {
            DataModuleClkGenChannel.SetSource(source);
        }

        /// <summary>
        /// Comes from this channel's own SCPI object whatever the clock source, while GetFrequency
        /// reports the data module's frequency.
        /// </summary>
        public double GetDataRate()
        {
            return m_ScpiChannel.DataRate.Get();
        }

        public double GetDataRateMin()
        {
            return m_ScpiChannel.DataRate.GetMin();
        }

        public double GetDataRateMax()
        {
            return m_ScpiChannel.DataRate.GetMax();
        }

        /// <summary>
        /// Disconnected calls do nothing. With source Data, the data rate is written here, skipped
        /// if equal, followed by WaitForRunning. With any other source, half the data rate goes to
        /// the data module as a frequency: 32e9 becomes SetFrequency(16e9), which has its own
        /// equality check and wait.
        /// </summary>
        public void SetDataRate(double dataRate)
        {
            if (!Connected) return;

            if (DataModuleClkGenChannel.GetSource() == M8000ClockSourceE.Data)
            {
                if (GetDataRate() == dataRate) return;

                m_ScpiChannel.DataRate.Set(dataRate);
                this.System.WaitForRunning();
            }
            else
            {
                DataModuleClkGenChannel.SetFrequency(dataRate / 2);
            }
        }

        public double GetFrequency()
        {
            return DataModuleClkGenChannel.GetFrequency();
        }

        public double GetFrequencyMin()
        {
            return DataModuleClkGenChannel.GetFrequencyMin();
        }

        public double GetFrequencyMax()
        {
            return DataModuleClkGenChannel.GetFrequencyMax();
        }

        public void SetFrequency(double frequency)
        {
            DataModuleClkGenChannel.SetFrequency(frequency);
        }

        public void SetRefClockFrequency(RefClkFrequencyE frequency)
        {
            DataModuleClkGenChannel.SetRefClockFrequency(frequency);
        }

        public void SetClkMultFrequencyDivider(int divider)
        {
            // The divider is doubled before it reaches the data-module channel, so 3 becomes 6;
            // this is the same factor of two that SetDataRate applies.
            DataModuleClkGenChannel.SetClkMultFrequencyDivider(divider * 2);
        }

        public void SetClkMultFrequencyMultiplier(int multiplier)
        {
            DataModuleClkGenChannel.SetClkMultFrequencyMultiplier(multiplier);
        }

        public void SetClkMultLoopBandwidth(M8000ClkMultLoopBandwidthE loopBandwidth)
        {
            DataModuleClkGenChannel.SetClkMultLoopBandwidth(loopBandwidth);
        }

        public void DetectClkMultFrequency()
        {
            DataModuleClkGenChannel.DetectClkMultFrequency();
        }

        /// <summary>
        /// SSC calls pass through unchanged, including the asymmetric-type check of
        /// SetSscUpDownDeviation on the linked channel.
        /// </summary>
        public bool GetSscState()
        {
            return DataModuleClkGenChannel.GetSscState();
        }

        public void SetSscState(bool enable)
        {
            DataModuleClkGenChannel.SetSscState(enable);
        }

        public void SetSscDeviation(double deviationPercent)
        {
            DataModuleClkGenChannel.SetSscDeviation(deviationPercent);
        }

        public void SetSscUpDownDeviation(double upDeviationPercent, double downDeviationPercent)
        {
            DataModuleClkGenChannel.SetSscUpDownDeviation(upDeviationPercent, downDeviationPercent);
        }

        public void SetSscFrequency(double frequency)
        {
            DataModuleClkGenChannel.SetSscFrequency(frequency);
        }

        public M8000SscTypeE GetSscType()
        {
            return DataModuleClkGenChannel.GetSscType();
        }

        public void SetSscType(M8000SscTypeE sscType)
        {
            DataModuleClkGenChannel.SetSscType(sscType);
        }

        public M8000SscProfileE GetSscProfile()
        {
            return DataModuleClkGenChannel.GetSscProfile();
        }

        public void SetSscProfile(M8000SscProfileE sscProfile)
        {
            DataModuleClkGenChannel.SetSscProfile(sscProfile);
        }

        public string GetSscArbitraryShape()
        {
            return DataModuleClkGenChannel.GetSscArbitraryShape();
        }

        public void SetSscArbitraryShape(string sscShapeFilePath)
        {
            DataModuleClkGenChannel.SetSscArbitraryShape(sscShapeFilePath);
        }
        #endregion
    }
}
