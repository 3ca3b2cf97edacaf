/*
 * Implements the IVFJBert test interface on the VFAgM8000 base class by mapping generic requests
 * onto channel objects fetched from the base: two data outputs, clock and trigger outputs, one
 * data input, the clock generator and the system channel. InitChannels must run before
 * InitJitterChannels, and both run again after ConnectSpecific and Preset, because the jitter
 * groups hold whatever channel objects existed when they were built. Jitter on/off requests go
 * through distribution-aware helpers that send each source to the data group, the clock group or
 * both, while boolean fields record which sources are on so a distribution change can reapply
 * them. De-emphasis setters switch the output's unit for the moment, write a cursor value and then
 * restore the previous unit. Error counters are reported as differences from a snapshot taken by
 * ResetErrorCounter, and the sequence methods build XML sequence definitions that the base uploads
 * to the instrument.
 */
namespace TelbeRen.DormeDor.Instruments
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;

    using TelbeRen.DormeDor.Base;
    using TelbeRen.DormeDor.Logging;

    public partial class VFAgM8000JBert : VFAgM8000, IVFJBert
    {
        #region Private fields

        /// <summary>
        /// Pass/fail limit used by GetAlignState: an error ratio strictly below 0.2 counts as a
        /// successful alignment, so 0.05 succeeds while exactly 0.2 fails.
        /// </summary>
        const double m_BerThresholdForStatusEval = 0.2;

        #region Hardware Channels

        /// <summary>
        /// First data output, used as the reference channel for most read-backs in this class; the
        /// 'as' cast in InitChannels leaves it null when the base returns a different channel type.
        /// </summary>
        private M8041ADataOutChannel m_DataOut1;
        /// <summary>
        /// Second data output; it can be null, and the jitter, interference and sequence code adds
        /// it only under extra conditions such as the SecondGeneratorChannel option.
        /// </summary>
        private M8041ADataOutChannel m_DataOut2;

        /// <summary>
        /// Clock output; it is the only member of the clock jitter group and is also switched
        /// directly when a sweep data file is selected.
        /// </summary>
        private M8000ClkOutChannel m_ClkOut;
        private M8000TrigOutChannel m_TrigOut;

        /// <summary>
        /// Only data input; all analyzer, counter, CDR, sync and alignment calls go to this
        /// channel.
        /// </summary>
        private M8041ADataInChannel m_DataIn1;

        /// <summary>
        /// Clock generator; data rate, SSC, clock source and clock multiplier settings all go
        /// through it.
        /// </summary>
        private M8041AClkGenChannel m_ClkGen;
        /// <summary>
        /// System channel for the global output and jitter switches; ConnectSpecific and Preset
        /// rebuild jitter state only when it is non-null.
        /// </summary>
        private M8000SystemChannel m_System;

        private VFAgM8000InChannel m_CtrlInA;
        private VFAgM8000InChannel m_SysInA;

        #endregion

        #region Software Counter and Sequence Management

        /// <summary>
        /// Counter snapshot taken by ResetErrorCounter; the Get...Counters methods subtract it from
        /// current readings to give counts since the last reset.
        /// </summary>
        private Counters m_StartCounters;

        /// <summary>
        /// Prefix joined directly in front of pattern names, so a name "abc" becomes the path
        /// "current:abc" when patterns are stored or referenced in sequences.
        /// </summary>
        private string m_DefaultPatternPath = "current:";

        /// <summary>
        /// Index passed to SetDeEmphasisPreCursor by the pre-shoot setters.
        /// </summary>
        private int m_PreCursor1 = 1;
        /// <summary>
        /// Post-cursor index used by the main de-emphasis setters and by GetDeEmphasisValuePercent.
        /// </summary>
        private int m_PostCursor1 = 1;
        /// <summary>
        /// Post-cursor index used by the SetDeEmphasis2Value family.
        /// </summary>
        private int m_PostCursor2 = 2;

        private int m_SubrateClockDivider = 2;

        /// <summary>
        /// Sequence name used when uploading, restarting and breaking the generator sequence;
        /// SetSequence, RestartSequence and ResetSequenceState must all use the same name.
        /// </summary>
        private string m_DataOutSequenceName = "VFDataOutSequence";
        /// <summary>
        /// Sequence name used when uploading the analyzer sequence built from a pattern or PRBS.
        /// </summary>
        private string m_DataInSequenceName = "VFDataInSequence";

        #endregion

        #region Interference variables

        /// <summary>
        /// Source chosen by SetSinInterferenceFrequency (low-frequency for 1 GHz and below,
        /// high-frequency above) and applied to the common- or differential-mode path by
        /// UpdateInterference.
        /// </summary>
        private M8000InterferenceFrequenceSourceE m_InterferenceFrequencySource;
        /// <summary>
        /// Selects which interference path UpdateInterference programs; CMI drives the common-mode
        /// path and any other value the differential-mode path.
        /// </summary>
        private InterferenceModeE m_InterferenceMode = InterferenceModeE.CMI;

        /// <summary>
        /// Sinusoidal interference switch; the interference path is turned on only when this and
        /// m_InterferenceState are both true.
        /// </summary>
        private bool m_SinInterferenceState = false;
        /// <summary>
        /// Master interference switch, combined with m_SinInterferenceState in UpdateInterference.
        /// </summary>
        private bool m_InterferenceState = false;

        /// <summary>
        /// Amplitude written to whichever interference path is active; the inactive path always
        /// gets 0.
        /// </summary>
        private double m_InterferenceVoltage = 0;

        #endregion

        #region Channel handling

        /// <summary>
        /// Selects the output(s) that ErrorAdd injects into; CHANNEL1 and CHANNEL2 pick one output
        /// and any other value hits both.
        /// </summary>
        private JBertErrorAdditionChannelE m_ErrorAddChannel;

        #endregion

        #region Jitter variables

        /// <summary>
        /// Group holding the clock output and all data outputs, used for the BOTH distribution and
        /// for low-frequency settings that must apply everywhere.
        /// </summary>
        private VFAgM8000JBertJitterOutGroup m_AllJitterChannelGroup;
        /// <summary>
        /// Group holding only the clock output, used when jitter is distributed to the clock.
        /// </summary>
        private VFAgM8000JBertJitterOutGroup m_ClockJitterChannelGroup;
        /// <summary>
        /// Group holding only the data outputs; most amplitude, filter and sweep setters go through
        /// it.
        /// </summary>
        private VFAgM8000JBertDataJitterOutGroup m_DataJitterChannelGroup;

        /// <summary>
        /// Recorded on/off state of each high-frequency source, written by SetHFJitterSourceState
        /// and read by UpdateHFJitterDistributionMode to reapply sources after a distribution
        /// change.
        /// </summary>
        protected bool m_HF_ExtEnabled = false;
        protected bool m_HF_sRJEnabled = false;
        protected bool m_HF_PJ1Enabled = false;
        protected bool m_HF_PJ2Enabled = false;
        protected bool m_HF_RJEnabled = false;
        protected bool m_HF_BUJEnabled = false;
        /// <summary>
        /// Current high-frequency distribution that decides which group UpdateHFJitterSourceState
        /// targets.
        /// </summary>
        protected JBertJitterDistributionModeE m_HFJitterDist;

        /// <summary>
        /// Recorded on/off state of the low-frequency sources, written by both source-state
        /// helpers.
        /// </summary>
        protected bool m_LF_rSSCEnabled = false;
        protected bool m_LF_PJEnabled = false;
        /// <summary>
        /// Current low-frequency distribution that decides which group UpdateLFJitterSourceState
        /// targets.
        /// </summary>
        protected JBertJitterDistributionModeE m_LFJitterDist;

        /// <summary>
        /// Set only after a successful sweep switch in UpdateJitterSweepState; the enable methods
        /// check it to turn the sweep off before enabling PJ2 or sinusoidal jitter.
        /// </summary>
        protected bool m_JitterSweepEnabled = false;
        /// <summary>
        /// Recorded SSC state returned by SSCEnabled without querying the device.
        /// </summary>
        protected bool m_SSCEnabled = false;

        /// <summary>
        /// Low-pass type last passed to EnableRandomJitterLowPass, reused by
        /// SetRandomJitterLowPassState(true); before any call it holds the enum's default value.
        /// </summary>
        private JBertRjLowPassE m_RjLowPassFilterType;

        #endregion

        #region DE Emphasis variables

        private int m_LogicalAnalyzerChannel;

        /// <summary>
        /// Output used by every de-emphasis overload that takes no output argument.
        /// </summary>
        private JBertDeemphasisOutputE m_DefaultDeEmphasisChannel = JBertDeemphasisOutputE.OUTPUT1;

        #endregion

        /// <summary>
        /// Mode set by SetAuxDataMode; only DATA lets the interference methods also program the
        /// second data output.
        /// </summary>
        private JBertAuxDataModeE m_Channel2DataOutMode;

        #endregion

        /// <summary>
        /// Channels are fetched before the jitter groups are built because InitJitterChannels reads
        /// the channel fields filled in by InitChannels.
        /// </summary>
        public VFAgM8000JBert()
        {
            InitChannels();
            InitJitterChannels();
        }

        #region Initialization and connection

        #region Constructor Initialization Methods

        /// <summary>
        /// Refreshes every channel field from the base; the data and clock-generator fields use
        /// 'as' casts, so a channel of another type leaves the field null rather than throwing.
        /// </summary>
        private void InitChannels()
        {
            this.m_DataOut1 = GetDataOutChannel(0) as M8041ADataOutChannel;
            this.m_DataOut2 = GetDataOutChannel(1) as M8041ADataOutChannel;

            this.m_ClkOut = GetClkOutChannel();
            this.m_TrigOut = GetTrigOutChannel();

            this.m_DataIn1 = GetDataInChannel(0) as M8041ADataInChannel;

            this.m_ClkGen = GetClkGenChannel() as M8041AClkGenChannel;
            this.m_System = GetSystemChannel();

            this.m_CtrlInA = GetCtrlInChannel(0);
            this.m_SysInA = GetSysInChannel(0);
        }

        /// <summary>
        /// Builds the three jitter groups from the current channel fields; the second data output
        /// joins the data list only when it exists and the SecondGeneratorChannel option is
        /// installed, so single-channel setups get one-element data groups.
        /// </summary>
        private void InitJitterChannels()
        {
            List<M8000ClkOutChannel> m8000ClkOutChannelsList = new List<M8000ClkOutChannel>();
            List<M8041ADataOutChannel> m8000JitterOutChannelsList = new List<M8041ADataOutChannel>();
            m8000ClkOutChannelsList.Add(this.m_ClkOut);
            m8000JitterOutChannelsList.Add(this.m_DataOut1);
            if ((this.m_DataOut2 != null) && base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                m8000JitterOutChannelsList.Add(this.m_DataOut2);

            m_AllJitterChannelGroup =
                VFAgM8000JBertJitterOutGroup.Create<M8000ClkOutChannel, M8041ADataOutChannel>(
                    this,
                    m8000ClkOutChannelsList,
                    m8000JitterOutChannelsList);

            m_ClockJitterChannelGroup =
                VFAgM8000JBertJitterOutGroup.Create<M8000ClkOutChannel>(
                    this,
                    m8000ClkOutChannelsList);

            m_DataJitterChannelGroup =
                VFAgM8000JBertDataJitterOutGroup.Create(
                    this,
                    m8000JitterOutChannelsList);
        }

        /// <summary>
        /// Resets only the recorded jitter state to data distribution with every source off; it
        /// sends nothing to the instrument, so the fields can differ from the device until sources
        /// are set again.
        /// </summary>
        protected void InitJitterSettings()
        {
            m_HFJitterDist =  JBertJitterDistributionModeE.DATA;
            m_HF_ExtEnabled = false;
            m_HF_sRJEnabled = false;
            m_HF_PJ1Enabled = false;
            m_HF_PJ2Enabled = false;
            m_HF_RJEnabled = false;
            m_HF_BUJEnabled = false;

            m_LFJitterDist =  JBertJitterDistributionModeE.DATA;
            m_LF_rSSCEnabled = false;
            m_LF_PJEnabled = false;

            m_JitterSweepEnabled = false;

            m_SSCEnabled = false;
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// After the base connection, the channel fields are fetched again because the constructor
        /// ran without a live instrument; jitter groups and recorded state are rebuilt only when
        /// the first data output and system channel were found.
        /// </summary>
        protected override void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            if (this.DoNotConnect)
                return;

            base.ConnectSpecific(address, timeOut, queryIdentity, performReset);

            this.InitChannels();
            if (m_DataOut1 != null && m_System != null)
            {
                this.InitJitterChannels();
                this.InitJitterSettings();
            }
        }

        /// <summary>
        /// Preset does nothing while disconnected; after the base preset the channel fields and
        /// jitter groups are rebuilt and the recorded jitter flags cleared to match a preset
        /// instrument.
        /// </summary>
        public override void Preset()
        {
            if (!Connected)
                return;

            base.Preset();

            this.InitChannels();
            if (m_DataOut1 != null && m_System != null)
            {
                this.InitJitterChannels();
                this.InitJitterSettings();
            }
        }

        /// <summary>
        /// Reports completion right away when not connected, so callers do not block on an absent
        /// instrument.
        /// </summary>
        public override bool WaitForOperationComplete(int timeout)
        {
            return !Connected || base.WaitForOperationComplete(timeout);
        }

        public override int GetPatternLength(string filePath)
        {
            return base.GetPatternLength(filePath);
        }

        #endregion

        #endregion

        #region Channel Properties

        /// <summary>
        /// Exposes the internal channel objects directly; callers changing them bypass the recorded
        /// jitter and interference state kept in this class.
        /// </summary>
        public VFAgM8000Channel DataOutChannel1
        {
            get
            {
                return m_DataOut1;
            }
        }

        public VFAgM8000Channel DataOutChannel2
        {
            get
            {
                return m_DataOut2;
            }
        }

        public M8000ClkOutChannel ClkOutChannel
        {
            get
            {
                return m_ClkOut;
            }
        }

        public M8000TrigOutChannel TrigOutChannel
        {
            get
            {
                return m_TrigOut;
            }
        }

        public IM8000ClkGenChannel ClkGenChannel
        {
            get
            {
                return m_ClkGen;
            }
        }

        public M8000DataInChannel DataInChannel1
        {
            get
            {
                return m_DataIn1;
            }
        }

        public M8000SystemChannel SystemChannel
        {
            get
            {
                return m_System;
            }
        }

        public VFAgM8000InChannel CtrlInChannelA
        {
            get
            {
                return m_CtrlInA;
            }
        }

        public VFAgM8000InChannel SysInChannelA
        {
            get
            {
                return m_SysInA;
            }
        }

        public int LogicalAnalyzerChannel
        {
            get
            {
                return m_LogicalAnalyzerChannel;
            }
            set
            {
                m_LogicalAnalyzerChannel = value;
            }
        }

        #endregion

        #region De-Emphasis Signal Converter Methods

        public void ConnectDeEmphasisSignalConverter(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            
        }

        public void DisconnectDeEmphasisSignalConverter()
        {
            
        }

        public void EnableDeEmphasis(bool enable)
        {

        }

        public void EnableDeEmphasis(bool enable, JBertDeemphasisOutputE output)
        {

        }

        public bool IsDeEmphasisInverted(JBertDeemphasisOutputE output)
        {
            return true;
        }

        /// <summary>
        /// Same query as the overload below, for m_DefaultDeEmphasisChannel.
        /// </summary>
        public string GetDeEmphasisBoxIDN()
        {
            return GetDeEmphasisBoxIDN(m_DefaultDeEmphasisChannel);
        }

        public string GetDeEmphasisBoxIDN(JBertDeemphasisOutputE output)
        {
            return "N4916B";
        }

        public JBertDeModeE GetDeEmphasisMode()
        {
            return GetDeEmphasisMode(m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Reads the unit from the chosen output while connected: OUTPUT1 selects the first data
        /// output and any other value the second; the DB unit maps to DB and every other unit to
        /// PERCENT, and DB is returned while disconnected.
        /// </summary>
        public JBertDeModeE GetDeEmphasisMode(JBertDeemphasisOutputE output)
        {
            if (Connected)
            {
                M8000DeEmphasisUnitE deEmphasisUnit;
                if (output == JBertDeemphasisOutputE.OUTPUT1)
                    deEmphasisUnit = m_DataOut1.GetDeEmphasisUnit();
                else
                    deEmphasisUnit = m_DataOut2.GetDeEmphasisUnit();

                if (deEmphasisUnit == M8000DeEmphasisUnitE.DB)
                    return JBertDeModeE.DB;
                else
                    return JBertDeModeE.PERCENT;

            }

            return JBertDeModeE.DB;
        }

        public bool GetDeEmphasisState()
        {
            return GetDeEmphasisState(m_DefaultDeEmphasisChannel);
        }

        public bool GetDeEmphasisState(JBertDeemphasisOutputE output)
        {
            return true;     
        }

        public double GetDeEmphasisValuePercent()
        {
            return GetDeEmphasisValuePercent(m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Switches to percent, reads post-cursor 1, negates it because the setters store negated
        /// values, restores the unit and inverts the setter formula; for example
        /// SetDeEmphasisValuePercent(50) stored -200, which reads back as 200 and gives 100 * (1 -
        /// 100/200) = 50.
        /// </summary>
        public double GetDeEmphasisValuePercent(JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);
            this.SetDeEmphasisMode(JBertDeModeE.PERCENT, output);
            double value = -(output == JBertDeemphasisOutputE.OUTPUT1 ? m_DataOut1 : m_DataOut2).GetDeEmphasisPostCursor(m_PostCursor1);
            this.SetDeEmphasisMode(orgValue, output);
            return 100 * (1 - 100 / value);  // the inverse of SetDeEmphasisValuePercent
        }

        public void SetDeEmphasis2Value(double value)
        {
            SetDeEmphasis2Value(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Writes the second post-cursor with its sign flipped, in whatever unit the output is set
        /// to at that moment; the DB and percent wrappers set the unit first.
        /// </summary>
        public void SetDeEmphasis2Value(double value, JBertDeemphasisOutputE output)
        {
            if (output == JBertDeemphasisOutputE.OUTPUT1)
                this.m_DataOut1.SetDeEmphasisPostCursor(m_PostCursor2, -value);
            else
                this.m_DataOut2.SetDeEmphasisPostCursor(m_PostCursor2, -value);
        }

        public void SetDeEmphasis2ValueDB(double value)
        {
            SetDeEmphasis2ValueDB(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Sends the value unchanged to the second post-cursor while the output is in DB units,
        /// then restores the unit read beforehand.
        /// </summary>
        public void SetDeEmphasis2ValueDB(double value, JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);

            // We do not know hot the actual Mode is.
            // So first make sure we are in DB Mode, then set the Emphasis value
            // and then reset the original Mode.
            this.SetDeEmphasisMode(JBertDeModeE.DB, output);
            this.SetDeEmphasis2Value(value, output);
            this.SetDeEmphasisMode(orgValue, output);
        }

        public void SetDeEmphasis2ValuePercent(double value)
        {
            this.SetDeEmphasis2ValuePercent(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// In percent mode the second post-cursor receives 100 minus the value, negated; a request
        /// of 20 ends up as 80 before negation, so -80 is written.
        /// </summary>
        public void SetDeEmphasis2ValuePercent(double value, JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);

            // We do not know hot the actual Mode is.
            // So first make sure we are in PERCENT Mode, then set the Emphasis value
            // and then reset the original Mode.
            this.SetDeEmphasisMode(JBertDeModeE.PERCENT, output);
            // Convert to percentage value with a different offset - difference between 2 offsets of the Keysight device is 100.
            this.SetDeEmphasis2Value(100 - value, output);
            this.SetDeEmphasisMode(orgValue, output);                       
        }

        public void SetDeEmphasisMode(JBertDeModeE mode)
        {
            this.SetDeEmphasisMode(mode, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Maps the generic mode to the channel unit: DB selects DB and any other mode selects PCT;
        /// OUTPUT1 goes to the first data output and every other output to the second.
        /// </summary>
        public void SetDeEmphasisMode(JBertDeModeE mode, JBertDeemphasisOutputE output)
        {
            M8000DeEmphasisUnitE keyDeEmphasisMode;
            if (mode == JBertDeModeE.DB)
                keyDeEmphasisMode = M8000DeEmphasisUnitE.DB;
            else
                keyDeEmphasisMode = M8000DeEmphasisUnitE.PCT;

            if (output == JBertDeemphasisOutputE.OUTPUT1)
                m_DataOut1.SetDeEmphasisUnit(keyDeEmphasisMode);
            else
                m_DataOut2.SetDeEmphasisUnit(keyDeEmphasisMode);
        }

        public void SetDeEmphasisValue(double value)
        {
            SetDeEmphasisValue(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Writes post-cursor 1 with its sign flipped in the output's current unit; callers wanting
        /// a defined unit use the DB or percent variants.
        /// </summary>
        public void SetDeEmphasisValue(double value, JBertDeemphasisOutputE output)
        {
            if (output == JBertDeemphasisOutputE.OUTPUT1)
                this.m_DataOut1.SetDeEmphasisPostCursor(m_PostCursor1, -value);
            else
                this.m_DataOut2.SetDeEmphasisPostCursor(m_PostCursor1, -value);
        }

        public void SetDeEmphasisValueDB(double value)
        {
            this.SetDeEmphasisValueDB(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// DB request passed through unchanged to post-cursor 1 after forcing DB units, with the
        /// previous unit restored afterwards.
        /// </summary>
        public void SetDeEmphasisValueDB(double value, JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);

            // We do not know hot the actual Mode is.
            // So first make sure we are in DB Mode, then set the Emphasis value
            // and then reset the original Mode.
            this.SetDeEmphasisMode(JBertDeModeE.DB, output);
            this.SetDeEmphasisValue(value, output);
            this.SetDeEmphasisMode(orgValue, output);
        }

        public void SetDeEmphasisValuePercent(double value)
        {
            this.SetDeEmphasisValuePercent(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Converts the percent request before writing it: 50 gives 100 / (1 - 0.5) = 200, 0 gives
        /// 100, and GetDeEmphasisValuePercent applies the inverse on read-back.
        /// </summary>
        public void SetDeEmphasisValuePercent(double value, JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);

            // We do not know hot the actual Mode is.
            // So first make sure we are in PERCENT Mode, then set the Emphasis value
            // and then reset the original Mode.
            this.SetDeEmphasisMode(JBertDeModeE.PERCENT, output);
            double valueToSet = 100 / (1 - (value / 100));
            this.SetDeEmphasisValue(valueToSet, output);
            this.SetDeEmphasisMode(orgValue, output);
        }

        public void SetPreShootValue(double value)
        {
            SetPreShootValue(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Writes the pre-cursor without sign change, unlike the post-cursor setters, in the
        /// output's current unit.
        /// </summary>
        public void SetPreShootValue(double value, JBertDeemphasisOutputE output)
        {
            if (output == JBertDeemphasisOutputE.OUTPUT1)
                this.m_DataOut1.SetDeEmphasisPreCursor(m_PreCursor1, value);
            else
                this.m_DataOut2.SetDeEmphasisPreCursor(m_PreCursor1, value);
        }

        public void SetPreShootValueDB(double value)
        {
            this.SetPreShootValueDB(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// DB value goes to the pre-cursor unchanged while the output is forced into DB units, then
        /// the previous unit is restored.
        /// </summary>
        public void SetPreShootValueDB(double value, JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);

            // We do not know hot the actual Mode is.
            // So first make sure we are in DB Mode, then set the Emphasis value
            // and then reset the original Mode.
            this.SetDeEmphasisMode(JBertDeModeE.DB, output);
            this.SetPreShootValue(value, output);
            this.SetDeEmphasisMode(orgValue, output);
        }

        public void SetPreShootValuePercent(double value)
        {
            this.SetPreShootValuePercent(value, m_DefaultDeEmphasisChannel);
        }

        /// <summary>
        /// Percent pre-shoot is offset by adding 100 before writing, so a request of 10 is written
        /// as 110, mirroring the subtraction used for the second post-cursor.
        /// </summary>
        public void SetPreShootValuePercent(double value, JBertDeemphasisOutputE output)
        {
            JBertDeModeE orgValue = GetDeEmphasisMode(output);

            // We do not know hot the actual Mode is.
            // So first make sure we are in PERCENT Mode, then set the Emphasis value
            // and then reset the original Mode.
            this.SetDeEmphasisMode(JBertDeModeE.PERCENT, output);
            // Convert to percentage value with a different offset - difference between 2 offsets of the Keysight device is 100.
            this.SetPreShootValue(100 + value, output);
            this.SetDeEmphasisMode(orgValue, output);
        }

        #endregion

        #region Jitter Handling

        #region Private Methods - JITTER

        /// <summary>
        /// Routes one high-frequency source by the current distribution; for DATA and CLOCK it
        /// first turns the source off in the other group, then sets it in the target group, and
        /// that order matters because each call also overwrites the recorded flag, so the last call
        /// decides the recorded state.
        /// </summary>
        public void UpdateHFJitterSourceState(HF_JitterSourceE jitterSource, bool enable)
        {
            try
            {
                switch (m_HFJitterDist)
                {
                    case JBertJitterDistributionModeE.DATA:
                        SetHFJitterSourceState(m_ClockJitterChannelGroup,
                                               jitterSource,
                                               false);
                        SetHFJitterSourceState(m_DataJitterChannelGroup,
                                               jitterSource,
                                               enable);
                        break;
                    case JBertJitterDistributionModeE.CLOCK:
                        SetHFJitterSourceState(m_DataJitterChannelGroup,
                                               jitterSource,
                                               false);
                        SetHFJitterSourceState(m_ClockJitterChannelGroup,
                                               jitterSource,
                                               enable);
                        break;
                    case JBertJitterDistributionModeE.BOTH:
                    default:
                        // BOTH and any unlisted distribution value apply the source to the
                        // combined clock and data group.
                        SetHFJitterSourceState(m_AllJitterChannelGroup,
                                               jitterSource,
                                               enable);
                        break;
                }
            }
            catch (Exception e)
            {
                string s = enable ? "on" : "off";
                // Any failure is rethrown with the source name and requested state, keeping the
                // original as the inner exception; the recorded flag may already have changed if
                // the first group call succeeded.
                throw new Exception("Unable to switch " + jitterSource.ToString() + " " + s, e);
            }
        }

        /// <summary>
        /// Low-frequency counterpart of UpdateHFJitterSourceState with the same group order and the
        /// same rethrow, driven by m_LFJitterDist.
        /// </summary>
        private void UpdateLFJitterSourceState(LF_JitterSourceE jitterSource, bool enable)
        {
            try
            {
                switch (m_LFJitterDist)
                {
                    case JBertJitterDistributionModeE.DATA:
                        SetLFJitterSourceState(m_ClockJitterChannelGroup,
                                               jitterSource,
                                               false);
                        SetLFJitterSourceState(m_DataJitterChannelGroup,
                                               jitterSource,
                                               enable);
                        break;
                    case JBertJitterDistributionModeE.CLOCK:
                        SetLFJitterSourceState(m_DataJitterChannelGroup,
                                               jitterSource,
                                               false);
                        SetLFJitterSourceState(m_ClockJitterChannelGroup,
                                               jitterSource,
                                               enable);
                        break;
                    case JBertJitterDistributionModeE.BOTH:
                    default:
                        SetLFJitterSourceState(m_AllJitterChannelGroup,
                                               jitterSource,
                                               enable);
                        break;
                }
            }
            catch (Exception e)
            {
                string s = enable ? "on" : "off";
                throw new Exception("Unable to switch " + jitterSource.ToString() + " " + s, e);
            }
        }

        /// <summary>
        /// The sweep is switched only on the data outputs, and the recorded flag changes only when
        /// the device call did not throw.
        /// </summary>
        public void UpdateJitterSweepState(bool enable)
        {
            try
            {
                m_DataJitterChannelGroup.SetJitterSweepState(enable);
                m_JitterSweepEnabled = enable;
            }
            catch (Exception e)
            {
                string s = enable ? "on" : "off";
                throw new Exception("Unable to switch Jitter Sweep " + s, e);
            }
        }

        /// <summary>
        /// Switches SSC on the clock generator and records it; unlike EnableSSC this does not wait
        /// for the generator to report running.
        /// </summary>
        public void UpdateSscState(bool enable)
        {
            try
            {
                m_ClkGen.SetSscState(enable);
                m_SSCEnabled = enable;
            }
            catch (Exception e)
            {
                string s = enable ? "on" : "off";
                throw new Exception("Unable to switch SSC " + s, e);
            }
        }

        #endregion

        #region Public methods - JITTER

        /// <summary>
        /// Moves every enabled high-frequency source to a new distribution: each one is switched
        /// off under the old routing, which clears its flag, so the flag is set back to true right
        /// away to remember it; after the mode changes every source is reapplied with its
        /// remembered flag, which also turns off disabled sources in both groups.
        /// </summary>
        public void UpdateHFJitterDistributionMode(JBertJitterDistributionModeE mode)
        {
            if (m_HF_ExtEnabled)
            {
                UpdateHFJitterSourceState(HF_JitterSourceE.Ext, false);
                m_HF_ExtEnabled = true;
            }
            if (m_HF_sRJEnabled)
            {
                UpdateHFJitterSourceState(HF_JitterSourceE.sRJ, false);
                m_HF_sRJEnabled = true;
            }
            if (m_HF_PJ1Enabled)
            {
                UpdateHFJitterSourceState(HF_JitterSourceE.PJ1, false);
                m_HF_PJ1Enabled = true;
            }
            if (m_HF_PJ2Enabled)
            {
                UpdateHFJitterSourceState(HF_JitterSourceE.PJ2, false);
                m_HF_PJ2Enabled = true;
            }
            if (m_HF_RJEnabled)
            {
                UpdateHFJitterSourceState(HF_JitterSourceE.RJ, false);
                m_HF_RJEnabled = true;
            }
            if (m_HF_BUJEnabled)
            {
                UpdateHFJitterSourceState(HF_JitterSourceE.BUJ, false);
                m_HF_BUJEnabled = true;
            }

            // The new distribution must be stored between the two phases so the off calls use the
            // old routing and the reapply calls use the new one; for PJ1 moving from DATA to
            // CLOCK, it is first turned off on data and clock, then turned off on data and on at
            // the clock.
            m_HFJitterDist = mode;

            UpdateHFJitterSourceState(HF_JitterSourceE.Ext, m_HF_ExtEnabled);
            UpdateHFJitterSourceState(HF_JitterSourceE.sRJ, m_HF_sRJEnabled);
            UpdateHFJitterSourceState(HF_JitterSourceE.PJ1, m_HF_PJ1Enabled);
            UpdateHFJitterSourceState(HF_JitterSourceE.PJ2, m_HF_PJ2Enabled);
            UpdateHFJitterSourceState(HF_JitterSourceE.RJ,  m_HF_RJEnabled);
            UpdateHFJitterSourceState(HF_JitterSourceE.BUJ, m_HF_BUJEnabled);
        }

        /// <summary>
        /// Same two-phase move as the high-frequency version, for residual SSC and low-frequency PJ
        /// under m_LFJitterDist.
        /// </summary>
        public void UpdateLFJitterDistributionMode(JBertJitterDistributionModeE mode)
        {
            if (m_LF_rSSCEnabled)
            {
                UpdateLFJitterSourceState(LF_JitterSourceE.rSSC, false);
                m_LF_rSSCEnabled = true;
            }
            if (m_LF_PJEnabled)
            {
                UpdateLFJitterSourceState(LF_JitterSourceE.PJ, false);
                m_LF_PJEnabled = true;
            }

            m_LFJitterDist = mode;

            UpdateLFJitterSourceState(LF_JitterSourceE.rSSC, m_LF_rSSCEnabled);
            UpdateLFJitterSourceState(LF_JitterSourceE.PJ,   m_LF_PJEnabled);
        }

        /// <summary>
        /// Translates a source enum into the matching group call and records the new state; the
        /// rSSC and PJ members of the high-frequency enum update the low-frequency flags, and an
        /// unlisted source changes nothing.
        /// </summary>
        private void SetHFJitterSourceState(
            VFAgM8000JBertJitterOutGroup channels,
            HF_JitterSourceE jitterSource,
            bool enable)
        {
            switch (jitterSource)
            {
                case HF_JitterSourceE.Ext:
                    channels.SetExternalJitterState(enable);
                    m_HF_ExtEnabled = enable;
                    break;
                case HF_JitterSourceE.sRJ:
                    channels.SetSpectralRandomJitterState(enable);
                    m_HF_sRJEnabled = enable;
                    break;
                case HF_JitterSourceE.PJ1:
                    channels.SetHighFrequencyPeriodicJitter1State(enable);
                    m_HF_PJ1Enabled = enable;
                    break;
                case HF_JitterSourceE.PJ2:
                    channels.SetHighFrequencyPeriodicJitter2State(enable);
                    m_HF_PJ2Enabled = enable;
                    break;
                case HF_JitterSourceE.RJ:
                    channels.SetRandomJitterState(enable);
                    m_HF_RJEnabled = enable;
                    break;
                case HF_JitterSourceE.BUJ:
                    channels.SetBoundedUncorrelatedJitterState(enable);
                    m_HF_BUJEnabled = enable;
                    break;
                case HF_JitterSourceE.rSSC:
                    channels.SetResidualSscState(enable);
                    m_LF_rSSCEnabled = enable;
                    break;
                case HF_JitterSourceE.PJ:
                    channels.SetLowFrequencyPeriodicJitterState(enable);
                    m_LF_PJEnabled = enable;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Low-frequency counterpart; only rSSC and PJ are handled, and any other value passes
        /// silently.
        /// </summary>
        private void SetLFJitterSourceState(
            VFAgM8000JBertJitterOutGroup channels,
            LF_JitterSourceE jitterSource,
            bool enable)
        {
            switch (jitterSource)
            {
                case LF_JitterSourceE.rSSC:
                    channels.SetResidualSscState(enable);
                    m_LF_rSSCEnabled = enable;
                    break;
                case LF_JitterSourceE.PJ:
                    channels.SetLowFrequencyPeriodicJitterState(enable);
                    m_LF_PJEnabled = enable;
                    break;
            }

        }

        #endregion

        #region Public Properties - JITTER

        public bool IsJBertB
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// These properties return the recorded flags and distributions, not values queried from
        /// the instrument, so they reflect only changes made through this class since the last
        /// connect or preset.
        /// </summary>
        public bool JitterSweepEnabled
        {
            get
            {
                return m_JitterSweepEnabled;
            }
        }

        public JBertJitterDistributionModeE HFJitterDist
        {
            get
            {
                return m_HFJitterDist;
            }
        }

        public bool HF_BUJEnabled
        {
            get
            {
                return m_HF_BUJEnabled;
            }
        }

        public bool HF_ExtEnabled
        {
            get
            {
                return m_HF_ExtEnabled;
            }
        }

        public bool HF_PJ1Enabled
        {
            get
            {
                return m_HF_PJ1Enabled;
            }
        }

        public bool HF_PJ2Enabled
        {
            get
            {
                return m_HF_PJ2Enabled;
            }
        }

        public bool HF_RJEnabled
        {
            get
            {
                return m_HF_RJEnabled;
            }
        }

        public bool HF_sRJEnabled
        {
            get
            {
                return m_HF_sRJEnabled;
            }
        }

        public JBertJitterDistributionModeE LFJitterDist
        {
            get
            {
                return m_LFJitterDist;
            }
        }

        public bool LF_PJEnabled
        {
            get
            {
                return m_LF_PJEnabled;
            }
        }

        public bool LF_rSSCEnabled
        {
            get
            {
                return m_LF_rSSCEnabled;
            }
        }

        #endregion

        #region Public methods - JITTER

        // SJ - PJ
        public void EnableSinusoidalJitter(bool enable)
        {
            // Disable PJ2Sweep
            if (this.m_JitterSweepEnabled)
                UpdateJitterSweepState(false);

            // Sinusoidal jitter is carried by the low-frequency periodic source, so it follows the
            // low-frequency distribution set by SetSJandSscDistribution.
            UpdateLFJitterSourceState(LF_JitterSourceE.PJ, enable);
        }

        public void SetSinusoidalJitter(double jitterValuePeakPeak, double Frequency)
        {
            // Because SJ is a LFJ Setting on 8000 we have to switch
            // to LFJ units. But it could be that currently another
            // unit settings exist (i.e. HFJ unit settings). The set method
            // will change those and therefore we need to capture them first.
            // At last we need to set the values in a specific order because
            // of reference checking internally done in the device.

            m_AllJitterChannelGroup.SetLowFrequencyJitterUnit(M8000JitterUnitE.UINTerval);

            // Current values are read after the unit switch so the comparison with the request
            // uses UI on both sides.
            double lfPJAmplitude = m_AllJitterChannelGroup.GetLowFrequencyPeriodicJitterAmplitude();
            double lfPJFreq = m_AllJitterChannelGroup.GetLowFrequencyPeriodicJitterFrequency();
            // When the new amplitude is larger and the new frequency lower, frequency goes first;
            // for example from 1 UI at 100 kHz to 2 UI at 10 kHz the frequency is lowered before
            // the amplitude is raised, and every other combination writes amplitude first.
            if ((jitterValuePeakPeak > lfPJAmplitude) && (Frequency < lfPJFreq))
            {
                m_AllJitterChannelGroup.SetLowFrequencyPeriodicJitterFrequency(Frequency);
                m_AllJitterChannelGroup.SetLowFrequencyPeriodicJitterAmplitude(jitterValuePeakPeak);
            }
            else
            {
                m_AllJitterChannelGroup.SetLowFrequencyPeriodicJitterAmplitude(jitterValuePeakPeak);
                m_AllJitterChannelGroup.SetLowFrequencyPeriodicJitterFrequency(Frequency);
            }
        }

        public bool SinusoidalJitterEnabled()
        {
            // Reads the low-frequency PJ state from the first data output only, and reports off
            // while disconnected.
            return Connected ? M8000JitterOutChannelExtensionMethods.GetLowFrequencyPeriodicJitter1State(m_DataOut1) : false;
        }

        public double GetSinusoidalJitterAmplitude()
        {
            // Reads the amplitude from the first data output in whatever low-frequency unit it is
            // currently set to.
            return M8000JitterOutChannelExtensionMethods.GetLowFrequencyPeriodicJitter1Amplitude(this.m_DataOut1);
        }

        /// <summary>
        /// Returns the maximum in UI: if the low-frequency unit is already UI the device value is
        /// used as is, otherwise a time value is multiplied by the bit rate, so 5E-10 s at 8E9
        /// bit/s gives 4 UI; 1 is returned while disconnected.
        /// </summary>
        public double GetMaxSinusoidalJitterUI()
        {
            if (Connected)
            {
                double maxAmplitude = M8000JitterOutChannelExtensionMethods.GetLowFrequencyPeriodicJitter1AmplitudeMax(this.m_DataOut1);
                if (M8000JitterOutChannelExtensionMethods.GetLowFrequencyJitterUnit(this.m_DataOut1) == M8000JitterUnitE.UINTerval)
                    return maxAmplitude;

                return GetGeneratorBitrate() * maxAmplitude;
            }

            return 1;
        }

        /// <summary>
        /// Device minimum from the first data output, or 0 while disconnected.
        /// </summary>
        public double GetMinSinusoidalJitterFrequency()
        {
            if (Connected)
                return M8000JitterOutChannelExtensionMethods.GetLowFrequencyPeriodicJitter1FrequencyMin(this.m_DataOut1);

            return 0;
        }

        /// <summary>
        /// Device maximum from the first data output, or 1E9 while disconnected.
        /// </summary>
        public double GetMaxSinusoidalJitterFrequency()
        {
            if (Connected)
                return M8000JitterOutChannelExtensionMethods.GetLowFrequencyPeriodicJitter1FrequencyMax(this.m_DataOut1);

            return 1E9;
        }

        /// <summary>
        /// Applies the new high-frequency routing and then blocks until the generator reports
        /// running again or the running-state timeout is reached.
        /// </summary>
        public void SetJitterDistributionMode(JBertJitterDistributionModeE mode)
        {
            UpdateHFJitterDistributionMode(mode);
            WaitForRunning(this.RunningStateTimeOut);
        }

        /// <summary>
        /// Low-frequency routing (sinusoidal jitter and residual SSC) with the same wait for the
        /// generator to run.
        /// </summary>
        public void SetSJandSscDistribution(JBertJitterDistributionModeE mode)
        {
            UpdateLFJitterDistributionMode(mode);
            WaitForRunning(this.RunningStateTimeOut);
        }

        public void EnableSpectralJitter(bool enable)
        {
            UpdateHFJitterSourceState(HF_JitterSourceE.sRJ, enable);
        }

        /// <summary>
        /// The high-frequency unit on the data outputs is set to UI first so both spectral
        /// amplitudes are taken as UI values.
        /// </summary>
        public void SetSpectralJitter(double amplitudeLF, double amplitudeHF)
        {
            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.UINTerval);

            m_DataJitterChannelGroup.SetSpectralRandomJitterAmplitude1(amplitudeLF);
            m_DataJitterChannelGroup.SetSpectralRandomJitterAmplitude2(amplitudeHF);
        }

        /// <summary>
        /// At data rates of 3.75 Gbit/s or below a disable request is ignored while an enable
        /// request is still sent; above that rate both states reach the device, so at 2.5E9
        /// disabling does nothing and at 8E9 it turns the filter off.
        /// </summary>
        public void EnableSpectralJitterLowPassFilter(bool enable)
        {
            double datarate = GetGeneratorBitrate();
            if ((datarate <= 3.75E9) & (!enable))
                return; // Do nothing! 

            m_DataJitterChannelGroup.SetSpectralRandomJitterLowPassFilterState(enable);
        }

        public void EnableExternalJitter(bool enable)
        {
            UpdateHFJitterSourceState(HF_JitterSourceE.Ext, enable);
        }

        public bool ExternalJitterEnabled()
        {
            // Reads the state from the first data output only.
            return M8000JitterOutChannelExtensionMethods.GetExternalJitterState(this.m_DataOut1);
        }

        /// <summary>
        /// Negative amplitudes are clamped to 0, and the high-frequency unit is switched to time,
        /// so the amplitude is read as seconds rather than UI.
        /// </summary>
        public void SetPeriodicJitter(double jitterValuePeakPeak, double frequency)
        {
            if (jitterValuePeakPeak < 0)
                jitterValuePeakPeak = 0;

            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.TIME);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter1Amplitude(jitterValuePeakPeak);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter1Frequency(frequency);
        }

        public void EnablePeriodicJitter(bool enable)
        {
            UpdateHFJitterSourceState(HF_JitterSourceE.PJ1, enable);
        }

        /// <summary>
        /// Same UI conversion as GetMaxSinusoidalJitterUI, but using the high-frequency PJ1 maximum
        /// and the high-frequency unit.
        /// </summary>
        public double GetMaxPeriodicJitterUI()
        {
            if (Connected)
            {
                double maxAmplitude = M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitterAmplitudeMax(this.m_DataOut1);
                if (M8000JitterOutChannelExtensionMethods.GetHighFrequencyJitterUnit(this.m_DataOut1) == M8000JitterUnitE.UINTerval)
                    return maxAmplitude;

                return GetGeneratorBitrate() * maxAmplitude;
            }

            return 1;
        }

        public double GetMinPeriodicJitterFrequency()
        {
            if (Connected)
                return M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitterFrequencyMin(this.m_DataOut1);

            return 0;
        }

        public double GetMaxPeriodicJitterFrequency()
        {
            if (Connected)
                return M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitterFrequencyMax(this.m_DataOut1);

            return 1E9;
        }

        /// <summary>
        /// Time-unit variant for PJ2; amplitude is written before frequency here, while
        /// SetPeriodicJitter2UI writes frequency first.
        /// </summary>
        public void SetPeriodicJitter2(double jitterValuePeakPeak, double frequency)
        {
            if (jitterValuePeakPeak < 0)
                jitterValuePeakPeak = 0;

            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.TIME);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter2Amplitude(jitterValuePeakPeak);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter2Frequency(frequency);
        }

        /// <summary>
        /// PJ2 maximum in UI, converted from time by the bit rate when the high-frequency unit is
        /// not UI; 1 while disconnected.
        /// </summary>
        public double GetMaxPeriodicJitter2UI()
        {
            if (Connected)
            {
                double maxAmplitude = M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitter2AmplitudeMax(this.m_DataOut1);
                if (M8000JitterOutChannelExtensionMethods.GetHighFrequencyJitterUnit(this.m_DataOut1) == M8000JitterUnitE.UINTerval)
                    return maxAmplitude;

                return GetGeneratorBitrate() * maxAmplitude;
            }

            return 1;
        }

        public double GetMinPeriodicJitter2Frequency()
        {
            if (Connected)
                return M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitter2FrequencyMin(this.m_DataOut1);

            return 0;
        }

        public double GetMaxPeriodicJitter2Frequency()
        {
            if (Connected)
                return M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitter2FrequencyMax(this.m_DataOut1);

            return 1E9;
        }

        /// <summary>
        /// Only the sinusoidal shape is accepted and any other shape throws; accepting sinusoidal
        /// sends nothing, as the hardware offers no other shape.
        /// </summary>
        public void SetPeriodicJitterFunction(PjShapeE function)
        {
            if (function != PjShapeE.SINUSOIDAL)
                throw new NotSupportedException("M8000 only supports Sinusoidal PJ Shape, not " + function);
        }

        /// <summary>
        /// Clamps negative input to 0, sets the high-frequency unit to UI and writes amplitude and
        /// frequency through one group call.
        /// </summary>
        public void SetPeriodicJitterUI(double jitterValuePeakPeak, double frequency)
        {
            if (jitterValuePeakPeak < 0)
                jitterValuePeakPeak = 0;

            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.UINTerval);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter(jitterValuePeakPeak, frequency);
        }

        /// <summary>
        /// Frequency only, in the unit-independent form, leaving the amplitude and unit unchanged.
        /// </summary>
        public void SetPeriodicJitter2Frequency(double frequency)
        {
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter2Frequency(frequency);
        }

        public void SetPeriodicJitter2Function(PjShapeE function)
        {
            if (function != PjShapeE.SINUSOIDAL)
                throw new NotSupportedException("M8000 only supports Sinusoidal PJ Shape, not " + function);
        }

        /// <summary>
        /// Chooses how to program the PJ2 sweep from the level list: identical levels give a
        /// constant-level sweep between the first and last frequency; otherwise the list is matched
        /// against two fixed level profiles to pick a factory data file, and when neither matches a
        /// constant sweep with the last level is used.
        /// </summary>
        public void SetPeriodicJitter2SweepData(double[] frequencies, double[] levels)
        {
            // An empty levels array passes this loop and then fails at levels[0] with an index
            // exception.
            bool constLevel = true;
            foreach (double lvl in levels)
            {
                if (lvl != levels[0])
                {
                    constLevel = false;
                    break;
                }
            }

            if (constLevel)
            {
                m_DataJitterChannelGroup.SetJitterSweepLevelMode(M8000JitterSweepAmplitudeModeE.CONStant);
                m_DataJitterChannelGroup.SetJitterSweepLevel(levels[0]);
                m_DataJitterChannelGroup.SetJitterSweepStartFrequency(frequencies[0]);
                m_DataJitterChannelGroup.SetJitterSweepStopFrequency(frequencies[frequencies.Length - 1]);
            }
            else // Try to find the Data File
            {
                bool sequence1 = true;
                bool sequence2 = true;

                double[] seq1Levels = new double[4] { 1, 1, 0.1, 0.1 };
                double[] seq2Levels = new double[4] { 2.8, 1, 0.1, 0.1 };

                // Each of the first four levels must lie within 1% of the profile value, for
                // example 0.995 matches 1 but 1.02 does not; this branch reads levels[0] to
                // levels[3], so it needs at least four entries.
                for (int i = 0; i < seq1Levels.Length; i++)
                {
                    if ((seq1Levels[i] * 0.99 > levels[i]) || (seq1Levels[i] * 1.01 < levels[i]))
                        sequence1 = false;
                }
                for (int i = 0; i < seq2Levels.Length; i++)
                {
                    if ((seq2Levels[i] * 0.99 > levels[i]) || (seq2Levels[i] * 1.01 < levels[i]))
                        sequence2 = false;
                }

                if (sequence1 | sequence2)
                {
                    // The first profile selects the first file and a match on the second profile
                    // alone selects the other; the two profiles differ in their first value, so
                    // they cannot both match.
                    string DataFile = sequence1 ? "Factory/PCIe_8G_CC.jcs" : "Factory/PCIe_8G_SRIS_and_SRNS.jcs";

                    // The clock output's PJ2 is switched off directly, outside the distribution
                    // helpers, so its recorded flag is left unchanged.
                    m_ClkOut.SetHighFrequencyPeriodicJitter2State(false);

                    m_DataJitterChannelGroup.SetJitterSweepLevelMode(M8000JitterSweepAmplitudeModeE.VARiable);
                    m_DataJitterChannelGroup.SelectJitterSweepDataFile(DataFile);
                }
                else
                {
                    // With no matching profile, the sweep falls back to constant level and only
                    // the PJ2 amplitude is set from the last entry; the frequencies are not
                    // written in this branch.
                    m_DataJitterChannelGroup.SetJitterSweepLevelMode(M8000JitterSweepAmplitudeModeE.CONStant);
                    m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter2Amplitude(levels[levels.Length - 1]);
                }
            }
        }

        /// <summary>
        /// UI variant that clamps negative values to 0 and writes frequency before amplitude.
        /// </summary>
        public void SetPeriodicJitter2UI(double jitterValuePeakPeak, double frequency)
        {
            if (jitterValuePeakPeak < 0)
                jitterValuePeakPeak = 0;

            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.UINTerval);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter2Frequency(frequency);
            m_DataJitterChannelGroup.SetHighFrequencyPeriodicJitter2Amplitude(jitterValuePeakPeak);
        }

        public bool PeriodicJitter2Enabled()
        {
            // Counts PJ2 as on when either the fixed PJ2 source or the PJ2 sweep is active on the
            // first data output.
            bool onOff = M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitter2State(this.m_DataOut1);

            return onOff || M8000JitterSweepExtensionMethods.GetJitterSweepState(this.m_DataOut1);
        }

        public void EnablePeriodicJitter2(bool enable)
        {
            // Disable PJ2Sweep
            if (m_JitterSweepEnabled)
                UpdateJitterSweepState(false);

            UpdateHFJitterSourceState(HF_JitterSourceE.PJ2, enable);
        }

        /// <summary>
        /// The sweep excludes low-frequency PJ and fixed PJ2, so both are turned off if recorded as
        /// on before the sweep state changes, even when the call disables the sweep.
        /// </summary>
        public void EnablePeriodicJitter2Sweep(bool enable)
        {
            // Disable low frequency PJ
            if (this.m_LF_PJEnabled)
                UpdateLFJitterSourceState(LF_JitterSourceE.PJ, false);

            // Disable PJ2 High Frequency
            if (this.m_HF_PJ2Enabled)
                UpdateHFJitterSourceState(HF_JitterSourceE.PJ2, false);

            // Enable/disable PJ2Sweep
            this.UpdateJitterSweepState(enable);

        }

        public JitterSweepDistE GetPeriodicJitter2SweepStepDistance()
        {
            // While disconnected EQUIDISTANT is returned, and any device value other than
            // AUTOmatic also maps to EQUIDISTANT.
            if (!Connected) return JitterSweepDistE.EQUIDISTANT;
            M8000JitterSweepDistanceE sweepDistE = M8000JitterSweepExtensionMethods.GetJitterSweepStepDistance(this.m_DataOut1);
            if (sweepDistE == M8000JitterSweepDistanceE.AUTOmatic)
                return JitterSweepDistE.AUTOMATIC;
            else // (sweepDistE == M8000JitterSweepDistanceE.EQUidistant)
                return JitterSweepDistE.EQUIDISTANT;
        }

        public void SetPeriodicJitter2SweepStandard(JitterSweepStandardE stand)
        {
            // The PCIe_8G standard picks the first factory file and every other standard value
            // picks the second.
            string SweepDataFile = (stand == JitterSweepStandardE.PCIe_8G)
                                   ? "Factory/PCIe_8G_CC.jcs"
                                   : "Factory/PCIe_8G_SRIS_and_SRNS.jcs"
                                   ;
            m_DataJitterChannelGroup.SelectJitterSweepDataFile(SweepDataFile);
        }

        public void SetPeriodicJitter2SweepLevel(JitterSweepLevelE level)
        {
            // CONSTANT maps to the constant amplitude mode and every other level value to
            // variable.
            M8000JitterSweepAmplitudeModeE keySweepMode = (level == JitterSweepLevelE.CONSTANT)
                                                      ? M8000JitterSweepAmplitudeModeE.CONStant
                                                      : M8000JitterSweepAmplitudeModeE.VARiable;
            m_DataJitterChannelGroup.SetJitterSweepLevelMode(keySweepMode);
        }

        public void SetPeriodicJitter2SweepNoSteps(int steps)
        {
            m_DataJitterChannelGroup.SetJitterSweepNumberOfSteps(steps);
        }

        public void SetPeriodicJitter2SweepStepDistance(JitterSweepDistE dist)
        {
            // EQUIDISTANT maps to equidistant steps and every other value to automatic.
            M8000JitterSweepDistanceE sweepDist = (dist == JitterSweepDistE.EQUIDISTANT)
                                              ? M8000JitterSweepDistanceE.EQUidistant
                                              : M8000JitterSweepDistanceE.AUTOmatic;
            m_DataJitterChannelGroup.SetJitterSweepStepDistance(sweepDist);
        }

        public void SetPeriodicJitter2SweepTime(double time)
        {
            m_DataJitterChannelGroup.SetJitterSweepTime(time);
        }

        public bool PeriodicJitter2SweepEnabled()
        {
            // Returns the recorded sweep flag, not a device query; PeriodicJitter2Enabled reads
            // the device instead.
            return m_JitterSweepEnabled;
        }

        public bool PeriodicJitterEnabled()
        {
            // Reads PJ1 state from the first data output only.
            return M8000JitterOutChannelExtensionMethods.GetHighFrequencyPeriodicJitter1State(this.m_DataOut1);
        }

        public void EnableRandomJitter(bool enable)
        {
            UpdateHFJitterSourceState(HF_JitterSourceE.RJ, enable);
        }

        /// <summary>
        /// Despite its name this only sets the RJ high-pass filter: true selects HP10 and false
        /// turns the filter off, the same as SetRandomJitterHighPassState.
        /// </summary>
        public void SetRandomJitter(bool state)
        {
            if (state)
                this.m_DataJitterChannelGroup.SetRandomJitterHighPassFilter(M8000RjHighPassFilterTypeE.HP10);
            else
                this.m_DataJitterChannelGroup.SetRandomJitterHighPassFilter(M8000RjHighPassFilterTypeE.OFF);
        }

        public void SetRandomJitterHighPassState(bool state)
        {
            if (state)
                this.m_DataJitterChannelGroup.SetRandomJitterHighPassFilter(M8000RjHighPassFilterTypeE.HP10);
            else
                this.m_DataJitterChannelGroup.SetRandomJitterHighPassFilter(M8000RjHighPassFilterTypeE.OFF);
        }


        /// <summary>
        /// Converts peak-to-peak to RMS with a fixed divisor of 14, so 0.28 UI peak-to-peak becomes
        /// 0.02 UI RMS.
        /// </summary>
        public void SetRandomJitter(double jitterValuePeakPeak)
        {
            double jitterValueRms = jitterValuePeakPeak / 14;
            SetRandomJitterRMS(jitterValueRms);
        }

        /// <summary>
        /// Sets the high-frequency unit to UI before writing, so the RMS value is taken as UI.
        /// </summary>
        public void SetRandomJitterRMS(double jitterValueRMS)
        {
            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.UINTerval);
            m_DataJitterChannelGroup.SetRandomJitterAmplitude(jitterValueRMS);
        }

        public bool RandomJitterEnabled()
        {
            return M8000JitterOutChannelExtensionMethods.GetRandomJitterState(this.m_DataOut1);
        }

        /// <summary>
        /// RJ maximum in UI, converted from time by the bit rate when needed; 1E9 is returned while
        /// disconnected.
        /// </summary>
        public double GetMaxRandomJitterUI()
        {
            if (Connected)
            {
                double maxAmplitude = M8000JitterOutChannelExtensionMethods.GetRandomJitterAmplitudeMax(this.m_DataOut1);
                if (M8000JitterOutChannelExtensionMethods.GetHighFrequencyJitterUnit(this.m_DataOut1) == M8000JitterUnitE.UINTerval)
                    return maxAmplitude;

                return GetGeneratorBitrate() * maxAmplitude;
            }

            return 1E9;
        }

        /// <summary>
        /// Stores the type, then picks one filter: a disable at 7.5 Gbit/s or above turns it off;
        /// otherwise ONE_HUNDRED selects LP100 and FIVE_HUNDRED selects LP500 only at 3.75 Gbit/s
        /// or above; in every other case nothing is sent, so at 5E9 with FIVE_HUNDRED and enable
        /// false LP500 is still selected.
        /// </summary>
        public void EnableRandomJitterLowPass(JBertRjLowPassE rjLowPassFilterType, bool enable)
        {
            m_RjLowPassFilterType = rjLowPassFilterType;
            double datarate = GetGeneratorBitrate();
            if (!enable && datarate >= 7.5E9)
                m_DataJitterChannelGroup.SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE.OFF);
            else if (m_RjLowPassFilterType == JBertRjLowPassE.ONE_HUNDRED)
                m_DataJitterChannelGroup.SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE.LP100);
            else if (m_RjLowPassFilterType == JBertRjLowPassE.FIVE_HUNDRED && datarate >= 3.75E9)
                m_DataJitterChannelGroup.SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE.LP500);
        }

        /// <summary>
        /// Only the two listed values change the filter; any other value is ignored and the type is
        /// not recorded.
        /// </summary>
        public void SetRandomJitterLowPassFreq(JBertRjLowPassE frequency)
        {
            switch (frequency)
            {
                case JBertRjLowPassE.FIVE_HUNDRED:
                    m_DataJitterChannelGroup.SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE.LP500);
                    break;
                case JBertRjLowPassE.ONE_HUNDRED:
                    m_DataJitterChannelGroup.SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE.LP100);
                    break;
            }
        }

        /// <summary>
        /// Enabling reuses the type stored by the last EnableRandomJitterLowPass call and its rate
        /// rules, while disabling writes OFF regardless of the data rate.
        /// </summary>
        public void SetRandomJitterLowPassState(bool state)
        {
            if (state)
            {
                EnableRandomJitterLowPass(m_RjLowPassFilterType, state);
            }
            else
            {
                m_DataJitterChannelGroup.SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE.OFF);
            }
        }

        public bool GetRandomJitterState()
        {
            // Reads RJ state from the first data output only.
            return M8000JitterOutChannelExtensionMethods.GetRandomJitterState(this.m_DataOut1);
        }

        /// <summary>
        /// Maps the generic low-pass choice to the BUJ filter; any unlisted value keeps the LP50
        /// default.
        /// </summary>
        public void EnableBoundedUncorrelatedJitterLowPass(JBertBUjLowPassE lowPassType)
        {
            M8000BUJFilterTypeE filterType = M8000BUJFilterTypeE.LP50;

            switch(lowPassType)
            {
                case JBertBUjLowPassE.FIFTY:
                    filterType = M8000BUJFilterTypeE.LP50;
                    break;

                case JBertBUjLowPassE.ONEHUNDRED:
                    filterType = M8000BUJFilterTypeE.LP100;
                    break;

                case JBertBUjLowPassE.TWOHUNDRED:
                    filterType = M8000BUJFilterTypeE.LP200;
                    break;

                default:
                    break;
            }

            this.m_DataJitterChannelGroup.SetBoundedUncorrelatedFilter(filterType);
        }

        /// <summary>
        /// PRBS10 has no direct equivalent and is sent as PRBS11; any unlisted value keeps the
        /// PRBS31 default.
        /// </summary>
        public void SetBoundedUncorrelatedJitterPRBS(JBertBUjPRBSTypeE prbsType)
        {
            M8000BUJPrbsTypeE keyPrbsType = M8000BUJPrbsTypeE.PRBS31;

            switch (prbsType)
            {
                case JBertBUjPRBSTypeE.PRBS7:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS7;
                    break;

                case JBertBUjPRBSTypeE.PRBS8:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS8;
                    break;

                case JBertBUjPRBSTypeE.PRBS9:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS9;
                    break;

                case JBertBUjPRBSTypeE.PRBS10:
                case JBertBUjPRBSTypeE.PRBS11:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS11;
                    break;

                case JBertBUjPRBSTypeE.PRBS15:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS15;
                    break;

                case JBertBUjPRBSTypeE.PRBS23:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS23;
                    break;

                case JBertBUjPRBSTypeE.PRBS31:
                    keyPrbsType = M8000BUJPrbsTypeE.PRBS31;
                    break;
            }

            m_DataJitterChannelGroup.SetBoundedUncorrelatedPrbsPolynom(keyPrbsType);
        }

        /// <summary>
        /// Only 625 and 2500 are mapped explicitly; every other value, including the 1250 rate,
        /// keeps the RATE1250 default.
        /// </summary>
        public void SetBoundedUncorrelatedJitterPRBSDataRate(JBertBUjPRBSDataRateE prbsDataRate)
        {
            M8000BUJPRBSDataRateTypeE keyDataRate = M8000BUJPRBSDataRateTypeE.RATE1250;

            switch (prbsDataRate)
            {
                case JBertBUjPRBSDataRateE.RATE_625:
                    keyDataRate = M8000BUJPRBSDataRateTypeE.RATE625;
                    break;

                case JBertBUjPRBSDataRateE.RATE_2500:
                    keyDataRate = M8000BUJPRBSDataRateTypeE.RATE2500;
                    break;
            }

            m_DataJitterChannelGroup.SetBoundedUncorrelatedPrbsDataRate(keyDataRate);
        }

        public void EnableBoundedUncorrelatedJitter(bool enable)
        {
            UpdateHFJitterSourceState(HF_JitterSourceE.BUJ, enable);
        }

        /// <summary>
        /// Sets the high-frequency unit to UI, so the amplitude is taken as UI peak-to-peak.
        /// </summary>
        public void SetBoundedUncorrelatedJitter(double jitterValuePeakPeak)
        {
            m_DataJitterChannelGroup.SetHighFrequencyJitterUnit(M8000JitterUnitE.UINTerval);
            m_DataJitterChannelGroup.SetBoundedUncorrelatedJitterAmplitude(jitterValuePeakPeak);
        }

        /// <summary>
        /// BUJ maximum in UI, converted from time by the bit rate when needed; 1E9 while
        /// disconnected.
        /// </summary>
        public double GetMaxBoundedUncorrelatedJitterUI()
        {
            if (Connected)
            {
                double maxAmplitude = M8000JitterOutChannelExtensionMethods.GetBoundedUncorrelatedJitterMaxAmplitude(this.m_DataOut1);
                if (M8000JitterOutChannelExtensionMethods.GetHighFrequencyJitterUnit(this.m_DataOut1) == M8000JitterUnitE.UINTerval)
                    return maxAmplitude;

                return GetGeneratorBitrate() * maxAmplitude;
            }

            return 1E9;
        }

        public void EnableResidualSsc(bool enable)
        {
            UpdateLFJitterSourceState(LF_JitterSourceE.rSSC, enable);
        }

        /// <summary>
        /// Residual SSC goes to the combined clock and data group in UI, with amplitude written
        /// before frequency.
        /// </summary>
        public void SetResidualSsc(double jitterValuePeakPeakUI, double frequency)
        {
            m_AllJitterChannelGroup.SetLowFrequencyJitterUnit(M8000JitterUnitE.UINTerval);
            m_AllJitterChannelGroup.SetResidualSscAmplitude(jitterValuePeakPeakUI);
            m_AllJitterChannelGroup.SetResidualSscFrequency(frequency);
        }

        public double GetResidualSscAmplitude()
        {
            // Reads from the first data output in its current low-frequency unit.
            return M8000RSscJitterOutChannelExtensionMethods.GetResidualSscAmplitude(m_DataOut1);
        }

        public bool ResidualSscEnabled()
        {
            return M8000RSscJitterOutChannelExtensionMethods.GetResidualSscState(this.m_DataOut1);
        }

        /// <summary>
        /// Switches SSC on the clock generator, records the state and waits for the generator to
        /// run again.
        /// </summary>
        public void EnableSSC(bool enable)
        {
            m_ClkGen.SetSscState(enable);
            m_SSCEnabled = enable;
            WaitForRunning(this.RunningStateTimeOut);
        }

        /// <summary>
        /// For center-spread SSC the requested deviation is doubled before writing, so 0.25 percent
        /// becomes 0.5; down- and up-spread values are written unchanged, followed by a wait for
        /// the generator.
        /// </summary>
        public void SetSSCDeviation(double deviationPerCent)
        {
            GetSSCDeviationType();
            if (m_ClkGen.GetSscType() == M8000SscTypeE.CENTerspread)
                deviationPerCent = deviationPerCent * 2;

            m_ClkGen.SetSscDeviation(deviationPerCent);
            WaitForRunning(this.RunningStateTimeOut);
        }

        public void SetSSCDeviationType(JBertSscTypeE deviationType)
        {
            // DOWN and CENTER map to their matching spreads and every other value becomes
            // up-spread.
            m_ClkGen.SetSscType(deviationType == JBertSscTypeE.DOWN ? M8000SscTypeE.DOWNspread : deviationType == JBertSscTypeE.CENTER ? M8000SscTypeE.CENTerspread : M8000SscTypeE.UPspread);
            WaitForRunning(this.RunningStateTimeOut);
        }

        public void SetSSCFrequency(double frequency)
        {
            m_ClkGen.SetSscFrequency(frequency);
            WaitForRunning(this.RunningStateTimeOut);
        }

        /// <summary>
        /// Sets the SSC arbitrary shape.
        /// </summary>
        /// <param name="sscShapeFilePath">Full file path of the ssc shape.</param>
        public void SetSSCArbitraryShape(string sscShapeFilePath)
        {
            m_ClkGen.SetSscArbitraryShape(sscShapeFilePath);
            WaitForRunning(this.RunningStateTimeOut);
        }

        /// <summary>
        /// ARBITRARY selects the arbitrary profile and every other value triangular, followed by a
        /// wait for the generator.
        /// </summary>
        public void SetSSCProfile(JBertSscProfileE profile)
        {
            if (profile == JBertSscProfileE.ARBITRARY)
                m_ClkGen.SetSscProfile(M8000SscProfileE.ARBitrary);
            else
                m_ClkGen.SetSscProfile(M8000SscProfileE.TRIangular);

            WaitForRunning(this.RunningStateTimeOut);
        }

        public bool SSCEnabled()
        {
            return m_SSCEnabled;
        }

        /// <summary>
        /// Any SSC type other than down- or center-spread is reported as UP.
        /// </summary>
        public JBertSscTypeE GetSSCDeviationType()
        {
            M8000SscTypeE sscType = m_ClkGen.GetSscType();
            if (sscType == M8000SscTypeE.DOWNspread)
                return JBertSscTypeE.DOWN;
            else if (sscType == M8000SscTypeE.CENTerspread)
                return JBertSscTypeE.CENTER;
            else  // (sscType == M8000SscTypeE.UPspread)
                return JBertSscTypeE.UP;
        }

        public JBertSscProfileE GetSSCProfile()
        {
            // TRIANGULAR is returned while disconnected, and any device profile other than
            // arbitrary also maps to TRIANGULAR.
            if (!Connected) return JBertSscProfileE.TRIANGULAR;
            M8000SscProfileE sscProfileE = m_ClkGen.GetSscProfile();
            if (sscProfileE == M8000SscProfileE.ARBitrary)
                return JBertSscProfileE.ARBITRARY;
            else // (sscProfileE == M8000SscProfileE.TRIangular)
                return JBertSscProfileE.TRIANGULAR;
        }

        public string GetSSCArbitraryShape()
        {
            return m_ClkGen.GetSscArbitraryShape();

        }

        #endregion

        #endregion

        #region Generator methods

        public double GetGeneratorBitrate()
        {
            return m_ClkGen.GetDataRate();
        }

        /// <summary>
        /// Skips the write and the wait when the clock generator already reports exactly the
        /// requested rate; any difference, even from rounding, causes a rewrite and a wait for
        /// running.
        /// </summary>
        public void SetGeneratorBitrate(double bitRate)
        {
            if (GetGeneratorBitrate() == bitRate)
                return;

            m_ClkGen.SetDataRate(bitRate);
            WaitForRunning(this.RunningStateTimeOut);
        }

        public void SetSubrateClockDivider(int divider)
        {
            m_SubrateClockDivider = divider;
        }

        /// <summary>
        /// SUBRATE_CLOCK and SEQUENCE throw before anything is stored; other modes are recorded,
        /// and only DATA lets the interference code drive the second output.
        /// </summary>
        public void SetAuxDataMode(JBertAuxDataModeE mode)
        {
            if (mode == JBertAuxDataModeE.SUBRATE_CLOCK || mode == JBertAuxDataModeE.SEQUENCE)
                throw new NotImplementedException();

            m_Channel2DataOutMode = mode;
        }

        public void EnableEIDL(JBertGeneratorOutputE output, bool enable)
        {

        }

        /// <summary>
        /// Non-AC coupling maps to DC; CLOCK and TRIGGER leave the channel null so nothing changes,
        /// and an unlisted output throws.
        /// </summary>
        public void SetCoupling(JBertGeneratorOutputE output, JBertCouplingE coupling)
        {
            M8000CouplingE keyCoupling;
            switch (coupling)
            {
                case JBertCouplingE.AC:
                    keyCoupling = M8000CouplingE.AC;
                    break;

                default: // JBertCouplingE.DC
                    keyCoupling = M8000CouplingE.DC;
                    break;
            }


            IM8000AmplifierOutChannel channel = null;
            switch (output)
            {
                case JBertGeneratorOutputE.OUTPUT1:
                    channel = m_DataOut1;
                    break;
                case JBertGeneratorOutputE.OUTPUT2:
                    channel = m_DataOut2;
                    break;
                case JBertGeneratorOutputE.CLOCK:
                case JBertGeneratorOutputE.TRIGGER:
                    break;

                default:
                    throw new InvalidOperationException("No case found for the queried output type.");
            }

            // The write is skipped if the coupling already matches; an active output is switched
            // off, recoupled and switched back on so the change never happens on a live output.
            if (channel != null && channel.GetCoupling() != keyCoupling)
            {
                if (channel.GetOutput())
                {
                    channel.SetOutput(false);
                    channel.SetCoupling(keyCoupling);
                    channel.SetOutput(true);
                }
                else
                {
                    channel.SetCoupling(keyCoupling);
                }
            }
        }

        /// <summary>
        /// Does nothing while disconnected, and any coupling other than AC or DC is ignored.
        /// </summary>
        public void SetDataInputCoupling(JBertCouplingE coupling)
        {
            if (!Connected) return;
            switch (coupling)
            {
                case JBertCouplingE.AC:
                    m_DataIn1.SetInputCoupling(M8000CouplingE.AC);

                    break;

                case JBertCouplingE.DC:
                    m_DataIn1.SetInputCoupling(M8000CouplingE.DC);

                    break;
            }
        }

        public void SetDataOutputAmplitudeAndOffset(double amplitude, double offset)
        {
            // Single-output shortcuts that always target OUTPUT1.
            SetVoltageAmplitudeAndOffset(JBertGeneratorOutputE.OUTPUT1, amplitude, offset);
        }

        public void SetDataOutputCouling(JBertCouplingE coupling)
        {
            SetCoupling(JBertGeneratorOutputE.OUTPUT1, coupling);
        }

        public void SetDataOutputTerminationVoltage(double voltage)
        {
            SetTerminationVoltage(JBertGeneratorOutputE.OUTPUT1, voltage);
        }

        /// <summary>
        /// CLOCK and unlisted outputs throw; the trigger delay uses the trigger-specific setter.
        /// </summary>
        public void SetDelay(JBertGeneratorOutputE output, double delay)
        {
            switch (output)
            {
                case JBertGeneratorOutputE.OUTPUT1:
                    m_DataOut1.SetDelay(delay);
                    break;

                case JBertGeneratorOutputE.OUTPUT2:
                    m_DataOut2.SetDelay(delay);
                    break;

                case JBertGeneratorOutputE.TRIGGER:
                    m_TrigOut.SetOutputTriggerDelay(delay);
                    break;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// An unlisted output falls back to the first data output; channels of type
        /// VFAgM8000Channel only take the voltage while AC coupled, while the clock and trigger
        /// outputs always take it.
        /// </summary>
        public void SetTerminationVoltage(JBertGeneratorOutputE output, double voltage)
        {
            IM8000AmplifierOutChannel c = m_DataOut1;

            switch (output)
            {
                case JBertGeneratorOutputE.OUTPUT1:
                    c = m_DataOut1;
                    break;

                case JBertGeneratorOutputE.CLOCK:
                    c = m_ClkOut;
                    break;

                case JBertGeneratorOutputE.OUTPUT2:
                    c = m_DataOut2;
                    break;

                case JBertGeneratorOutputE.TRIGGER:
                    c = m_TrigOut;
                    break;
            }

            if (c is VFAgM8000Channel)
            {
                if (c.GetCoupling() == M8000CouplingE.AC)
                    c.SetTerminationVoltage(voltage);
            }
            else
            {
                c.SetTerminationVoltage(voltage);
            }
        }

        /// <summary>
        /// Converts a low/high level pair into amplitude and offset: vil 0 and vih 0.8 give
        /// amplitude 0.8 and offset 0.4.
        /// </summary>
        public void SetTriggerLevels(double vil, double vih)
        {
            double amp = Math.Abs(vih - vil);
            double offset = vil + amp / 2;

            m_TrigOut.SetAmplitude(amp);
            m_TrigOut.SetOffset(offset);
        }

        /// <summary>
        /// Sets clock mode before the divider and then enables the trigger output.
        /// </summary>
        public void SetTriggerOutput(int divider)
        {
            m_TrigOut.SetOutputTriggerMode(M8000OutTrigModeE.CLOCk);
            m_TrigOut.SetOutputTriggerDivider(divider);
            m_TrigOut.SetOutput(true);
        }

        public void SetTriggerSequence()
        {
            // Only the trigger mode changes; divider and output state are left as they were.
            this.m_TrigOut.SetOutputTriggerMode(M8000OutTrigModeE.SEQuencer);
        }

        /// <summary>
        /// CLOCK and TRIGGER are supported here, unlike SetDelay; unlisted outputs throw.
        /// </summary>
        public double GetVoltageAmplitude(JBertGeneratorOutputE output)
        {
            switch (output)
            {
                case JBertGeneratorOutputE.OUTPUT1:
                    return m_DataOut1.GetAmplitude();

                case JBertGeneratorOutputE.OUTPUT2:
                    return m_DataOut2.GetAmplitude();

                case JBertGeneratorOutputE.CLOCK:
                    return m_ClkOut.GetAmplitude();

                case JBertGeneratorOutputE.TRIGGER:
                    return m_TrigOut.GetAmplitude();

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Amplitude is always written, but on data output channels the offset is only written
        /// while AC coupled, whereas clock and trigger outputs always take it; an unlisted output
        /// returns without change.
        /// </summary>
        public void SetVoltageAmplitudeAndOffset(JBertGeneratorOutputE output, double amplitude, double offset)
        {
            IM8000AmplifierOutChannel c = GetOutChannel(output);
            if (c == null) return;

            c.SetAmplitude(amplitude);
            if (c is M8041ADataOutChannel)
            {
                if (c.GetCoupling() == M8000CouplingE.AC)
                    c.SetOffset(offset);
            }
            else
                c.SetOffset(offset);
        }

        /// <summary>
        /// Sets the channel's minimum amplitude and zero offset; the offset is written to channels
        /// of type VFAgM8000Channel only when AC coupled.
        /// </summary>
        public void SetVoltageAmplitudeAndOffsetToMinimum(JBertGeneratorOutputE output)
        {
            IM8000AmplifierOutChannel c = GetOutChannel(output);
            if (c == null) return;

            double minAmp = c.GetMinAmplitude();
            c.SetAmplitude(minAmp);
            if (c is VFAgM8000Channel)
            {
                if (c.GetCoupling() == M8000CouplingE.AC)
                    c.SetOffset(0);
            }
            else
                c.SetOffset(0);
        }

        /// <summary>
        /// Shared output lookup that returns null for unlisted outputs so callers can skip them;
        /// the initial assignment is always overwritten or bypassed.
        /// </summary>
        private IM8000AmplifierOutChannel GetOutChannel(JBertGeneratorOutputE output)
        {
            IM8000AmplifierOutChannel c = m_DataOut1;

            switch (output)
            {
                case JBertGeneratorOutputE.OUTPUT1:
                    c = m_DataOut1;
                    break;

                case JBertGeneratorOutputE.CLOCK:
                    c = m_ClkOut;
                    break;

                case JBertGeneratorOutputE.OUTPUT2:
                    c = m_DataOut2;
                    break;

                case JBertGeneratorOutputE.TRIGGER:
                    c = m_TrigOut;
                    break;

                default:
                    return null;
            }
            return c;
        }

        #endregion

        #region Analyzer Methods

        public void SetAnalyserSweepDelay(double delay)
        {
            m_DataIn1.SetInputSamplingEdgeDelay(delay);
        }

        public double GetAnalyserSweepDelay()
        {
            return m_DataIn1.GetInputSamplingEdgeDelay();
        }

        public void SetAnalyserVoltageTreshold(double threshold)
        {
            m_DataIn1.SetInputVoltageTreshold(threshold);
        }

        public void SetAnalyzerPolarity(JBertPolarityE polarity)
        {
            M8000PolarityE keyPolarity;
            if (polarity == JBertPolarityE.NORMAL)
                keyPolarity = M8000PolarityE.NORMal;
            else
                keyPolarity = M8000PolarityE.INVerted;

            m_DataIn1.SetInputPolarity(keyPolarity);
        }

        public void SetAnalyzerCdrBitrate(double targetBitRate)
        {

        }

        /// <summary>
        /// The loop order is set to second order on every call, including when the CDR is being
        /// disabled.
        /// </summary>
        public void EnableCDR(bool enable)
        {
            m_DataIn1.SetInputCdrState(enable);
            m_DataIn1.SetInputCdrLoopOrder(M8000CdrLoopOrderE.SECond);
        }

        public void EnableCdrSscTracking(bool enable)
        {

        }

        public void EnableCdrThresholdAutoTracking(bool enable)
        {

        }

        public void SetCdrLoopBandwidth(double loopbandWidth)
        {
            m_DataIn1.SetInputCdrSecondOrderLoopBandwidth(loopbandWidth);
        }

        /// <summary>
        /// Peaking is written only when the data input reports the setting as available; otherwise
        /// the call does nothing.
        /// </summary>
        public void SetCdrPeaking(double peaking)
        {
            if (m_DataIn1.CanSetInputCdrSecondOrderPeaking)
                m_DataIn1.SetInputCdrSecondOrderPeaking(peaking);
        }

        public void SetCdrSscDeviation(double deviation)
        {

        }

        public void SetCdrSscDeviationType(JBertSscTypeE sscType)
        {

        }

        public void SetCdrTransitionDensity(double transitionDensity)
        {
            // Transition density goes to the second-order CDR settings, matching the loop order
            // chosen in EnableCDR.
            m_DataIn1.SetInputCdrSecondOrderTransitionDensity(transitionDensity);
        }

        #endregion

        #region Error Counter Methods

        /// <summary>
        /// Both true and false only take a new counter baseline; no counting is switched on or off.
        /// </summary>
        public void EnableErrorCounter(bool enable)
        {
            ResetErrorCounter();
        }

        public void ResetErrorCounter()
        {
            // Snapshots the full counter set, so later counter reads report only what happened
            // after this call.
            m_StartCounters = m_DataIn1.GetCounters();
        }

        public double GetCurrentBer()
        {
            return m_DataIn1.GetInstantaneousBer();
        }

        public double GetCurrentFer()
        {
            return m_DataIn1.GetInstantaneousFer();
        }

        public double GetCurrentSer()
        {
            return m_DataIn1.GetInstantaneousSer();
        }

        public void SetErrorRatioMode(JBertErrorRatioModeE mode)
        {

        }

        /// <summary>
        /// Reports bits and errors since the baseline, taking a baseline first if none exists;
        /// elapsed time times bit rate gives the expected bits, and if that is more than 1.2 times
        /// the counted bits the result is replaced by the expected count with half of it as errors,
        /// for example 1 s at 1E9 with 5E8 counted reports 1E9 bits and 5E8 errors.
        /// </summary>
        public void GetErrorCounters(out double receivedBits, out double errorBits)
        {
            if (Connected)
            {
                Counters counters = m_DataIn1.GetCounters();
                if (m_StartCounters == null)
                    ResetErrorCounter();

                receivedBits = counters.CountedBits - m_StartCounters.CountedBits;
                errorBits = counters.ErroneousBits - m_StartCounters.ErroneousBits;
                double elapsedTime = counters.TimeStamp - m_StartCounters.TimeStamp;
                double bitrate = GetGeneratorBitrate();
                double expectedBits = Math.Round(elapsedTime * bitrate, MidpointRounding.AwayFromZero);
                if (expectedBits > receivedBits * 1.2)
                {
                    receivedBits = expectedBits;
                    errorBits = receivedBits / 2;
                }
            }
            else
            {
                // While disconnected a fixed error-free result of 1E12 bits is reported.
                receivedBits = 1E12;
                errorBits = 0;
            }
        }

        /// <summary>
        /// Same baseline and expected-bits check as GetErrorCounters, applied to frame counts; the
        /// substituted frame count scales the expected bits by the ratio of total frames to total
        /// bits, for example 1E6 frames in 1E9 bits over an expected 2E9 bits gives 2E6 frames with
        /// 1E6 errored.
        /// </summary>
        public void GetFrameCounters(out double receivedCounter, out double errorCounter)
        {
            if (Connected)
            {
                Counters counters = m_DataIn1.GetCounters();
                if (m_StartCounters == null)
                    ResetErrorCounter();

                // Frames and ErroredFrames are read through .Value, so a counter set without these
                // values throws here.
                receivedCounter = counters.Frames.Value - m_StartCounters.Frames.Value;
                errorCounter = counters.ErroredFrames.Value - m_StartCounters.ErroredFrames.Value;
                double receivedBits = counters.CountedBits - m_StartCounters.CountedBits;
                double elapsedTime = counters.TimeStamp - m_StartCounters.TimeStamp;
                double bitrate = GetGeneratorBitrate();
                double expectedBits = Math.Round(elapsedTime * bitrate, MidpointRounding.AwayFromZero);
                if (expectedBits > receivedBits * 1.2)
                {
                    double framesPerBit = 1;
                    if (counters.Frames.Value != 0)
                        framesPerBit = counters.Frames.Value / counters.CountedBits;

                    receivedCounter = framesPerBit * expectedBits;
                    errorCounter = receivedCounter / 2;
                }
            }
            else
            {
                receivedCounter = 1E12;
                errorCounter = 0;
            }
        }

        /// <summary>
        /// Symbol version of the same calculation: the symbols-per-bit ratio comes from the raw
        /// totals and stays 1 when no symbols were compared, and half the substituted count is
        /// reported as errored.
        /// </summary>
        public void GetSymbolCounters(out double receivedCounter, out double errorCounter)
        {
            if (Connected)
            {
                Counters counters = m_DataIn1.GetCounters();
                if (m_StartCounters == null)
                    ResetErrorCounter();

                receivedCounter = counters.ComparedSymbols.Value - m_StartCounters.ComparedSymbols.Value;
                errorCounter = counters.ErroredSymbols.Value - m_StartCounters.ErroredSymbols.Value;
                double receivedBits = counters.CountedBits - m_StartCounters.CountedBits;
                double elapsedTime = counters.TimeStamp - m_StartCounters.TimeStamp;
                double bitrate = GetGeneratorBitrate();
                double expectedBits = Math.Round(elapsedTime * bitrate, MidpointRounding.AwayFromZero);
                if (expectedBits > receivedBits * 1.2)
                {
                    double symbolsPerBit = 1;
                    if (counters.ComparedSymbols.Value != 0)
                        symbolsPerBit = counters.ComparedSymbols.Value / counters.CountedBits;

                    receivedCounter = symbolsPerBit * expectedBits;
                    errorCounter = receivedCounter / 2;
                }
            }
            else
            {
                receivedCounter = 1E12;
                errorCounter = 0;
            }
        }

        #endregion

        #region Error Addition Methods

        public void SetErrorAdditionChannel(JBertErrorAdditionChannelE channel)
        {
            m_ErrorAddChannel = channel;
        }

        /// <summary>
        /// Injects one bit error into the selected output, or into both data outputs for any
        /// selection other than CHANNEL1 or CHANNEL2.
        /// </summary>
        public void ErrorAdd()
        {
            if (m_ErrorAddChannel == JBertErrorAdditionChannelE.CHANNEL1)
            {
                m_DataOut1.InsertSingleBitError();
            }
            else if (m_ErrorAddChannel == JBertErrorAdditionChannelE.CHANNEL2)
            {
                m_DataOut2.InsertSingleBitError();
            }
            else
            {
                m_DataOut1.InsertSingleBitError();
                m_DataOut2.InsertSingleBitError();
            }
            
        }

        #endregion

        #region Interference Methods

        /// <summary>
        /// Enabling reapplies the full interference setup; disabling turns both modes off on the
        /// first output and on the second output only when it carries data and the option is
        /// installed.
        /// </summary>
        public void SetInterferenceState(bool state)
        {
            m_InterferenceState = state;
            if (m_InterferenceState)
            {
                UpdateInterference();
            }
            else
            {
                m_DataOut1.SetInterferenceDifferentialModeState(false);
                m_DataOut1.SetInterferenceCommonModeState(false);
                if (m_Channel2DataOutMode == JBertAuxDataModeE.DATA && base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                {
                    m_DataOut2.SetInterferenceDifferentialModeState(false);
                    m_DataOut2.SetInterferenceCommonModeState(false);
                }
            }
        }

        /// <summary>
        /// Frequencies up to and including 1 GHz use the low-frequency source and higher ones the
        /// high-frequency source; the chosen source is recorded and the interference setup
        /// reapplied.
        /// </summary>
        public void SetSinInterferenceFrequency(double frequency)
        {
            if (frequency <= 1E9)
            {
                m_DataOut1.SetInterferenceLowFrequency(frequency);
                if (m_Channel2DataOutMode == JBertAuxDataModeE.DATA && base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                    m_DataOut2.SetInterferenceLowFrequency(frequency);

                m_InterferenceFrequencySource = M8000InterferenceFrequenceSourceE.LFRequency;
            }
            else
            {
                m_DataOut1.SetInterferenceHighFrequency(frequency);
                if (m_Channel2DataOutMode == JBertAuxDataModeE.DATA && base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                    m_DataOut2.SetInterferenceHighFrequency(frequency);

                m_InterferenceFrequencySource = M8000InterferenceFrequenceSourceE.HFRequency;
            }

            UpdateInterference();
        }

        /// <summary>
        /// Single-ended modes throw before anything is reapplied, leaving the previous mode in
        /// effect.
        /// </summary>
        public void SetSinInterferenceMode(JBertSinInterferenceModeE mode)
        {
            switch (mode)
            {
                case JBertSinInterferenceModeE.COMMON:
                    m_InterferenceMode = InterferenceModeE.CMI;
                    break;

                case JBertSinInterferenceModeE.DIFFERENTIAL:
                    m_InterferenceMode = InterferenceModeE.DMI;
                    break;

                case JBertSinInterferenceModeE.SINGLE_ENDED_POS:
                case JBertSinInterferenceModeE.SINGLE_ENDED_NEG:
                    throw new NotImplementedException();
            }

            UpdateInterference();
        }

        /// <summary>
        /// Records the sinusoidal switch and reapplies the setup; when switching off, both modes
        /// are then explicitly disabled on each driven output.
        /// </summary>
        public void SetSinInterferenceState(bool state)
        {
            m_SinInterferenceState = state;
            UpdateInterference();
            if (m_SinInterferenceState)
            {
                UpdateInterference();
                return;
            }

            m_DataOut1.SetInterferenceDifferentialModeState(false);
            m_DataOut1.SetInterferenceCommonModeState(false);
            if (m_Channel2DataOutMode == JBertAuxDataModeE.DATA && base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
            {
                m_DataOut2.SetInterferenceDifferentialModeState(false);
                m_DataOut2.SetInterferenceCommonModeState(false);
            }
        }

        /// <summary>
        /// Only records the voltage and reapplies; the output state still depends on both
        /// interference switches.
        /// </summary>
        public void SetSinInterferenceVoltage(double voltage)
        {
            m_InterferenceVoltage = voltage;
            UpdateInterference();
        }

        /// <summary>
        /// Programs the first data output and also the second when it is in DATA mode and the
        /// SecondGeneratorChannel option is installed.
        /// </summary>
        private void UpdateInterference()
        {
            UpdateInterference(m_DataOut1);
            if (m_Channel2DataOutMode == JBertAuxDataModeE.DATA && base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel))
                UpdateInterference(m_DataOut2);
        }

        /// <summary>
        /// Programs one output for the selected mode: the source is set, the other mode's amplitude
        /// is zeroed and the active amplitude written; the other mode is switched off before the
        /// active one is switched on, and the active mode is switched off unless both interference
        /// switches are true.
        /// </summary>
        private void UpdateInterference(IM8000InterferenceSource channel)
        {
            if (m_InterferenceMode == InterferenceModeE.CMI)
            {
                channel.SetInterferenceCommonModeSource(m_InterferenceFrequencySource);
                channel.SetInterferenceDifferentialModeAmplitude(0);
                channel.SetInterferenceCommonModeAmplitude(m_InterferenceVoltage);
                if (m_SinInterferenceState && m_InterferenceState)
                {
                    channel.SetInterferenceDifferentialModeState(false);
                    channel.SetInterferenceCommonModeState(true);
                }
                else
                {
                    channel.SetInterferenceCommonModeState(false);
                }
            }
            else
            {
                channel.SetInterferenceDifferentialModeSource(m_InterferenceFrequencySource);
                channel.SetInterferenceCommonModeAmplitude(0);
                channel.SetInterferenceDifferentialModeAmplitude(m_InterferenceVoltage);
                if (m_SinInterferenceState && m_InterferenceState)
                {
                    channel.SetInterferenceCommonModeState(false);
                    channel.SetInterferenceDifferentialModeState(true);
                }
                else
                {
                    channel.SetInterferenceDifferentialModeState(false);
                }
            }
        }

        #endregion

        #region Public methods - EDUT - Needs refactoring

        public double DelayLine200psMaxAmplitude(double dataRate, double modulationFreq)
        {
            return 200;
        }

        public double DelayLine500psMaxAmplitude(double dataRate, double modulationFreq)
        {
            return 0;
        }

        public JBertDelayLineE GetPJDelayLine()
        {
            return JBertDelayLineE.DELAY_LINE_200PS;
        }

        public void SetPJDelayLine(JBertDelayLineE delayLine)
        {

        }

        public void SelectInterSymbolInterferenceTrace(JBertIsiTraceE trace)
        {
            // Not Supported on 8000s
        }

        #endregion

        #region Clk Generator methods

        /// <summary>
        /// Maps the multiplier mode to a divider/multiplier pair sent to the clock generator: the
        /// numerator goes out as the PLL divider and the denominator as the multiplier; PLL throws
        /// and an unlisted mode keeps 1 and 1.
        /// </summary>
        public void SetExternalClockmultiplierMode(JBertExtClkMultMode mode, double refClkIn, double clkOut)
        {
            int numerator = 1, denominator = 1;

            switch (mode)
            {
                case JBertExtClkMultMode.X4:
                    numerator = 1;
                    denominator = 25;
                    break;

                case JBertExtClkMultMode.X2:
                    numerator = 1;
                    denominator = 50;
                    break;

                case JBertExtClkMultMode.X16_OVER_10:
                    numerator = 1;
                    denominator = 80;
                    break;

                case JBertExtClkMultMode.PLL:
                    throw new NotImplementedException();

                case JBertExtClkMultMode.ARBITRARY:
                    numerator = 1;
                    // For arbitrary mode the multiplier is the output-to-reference ratio, rounded
                    // by Convert.ToInt32 to the nearest integer with ties to even, so 1E9 over 1E8
                    // gives 10 and a ratio of 2.5 gives 2.
                    denominator = Convert.ToInt32(clkOut / refClkIn);
                    break;
                default:
                    break;
            }

            SetExternalGeneratorClockPllDivider(numerator);
            SetExternalGeneratorClockPllMultiplier(denominator);

        }

        public void SetExternalGeneratorClockDivider(int divider)
        {

        }

        public void SetExternalGeneratorClockPllDivider(int divider)
        {
            m_ClkGen.SetClkMultFrequencyDivider(divider);
        }

        public void SetExternalGeneratorClockPllMultiplier(int multiplier)
        {
            m_ClkGen.SetClkMultFrequencyMultiplier(multiplier);
        }

        /// <summary>
        /// While disconnected INTERNAL is returned; each known generator source maps to one generic
        /// value and an unknown source throws.
        /// </summary>
        public JBertGenClockSourceE GetGeneratorClockSource()
        {
            if (!Connected)
                return JBertGenClockSourceE.INTERNAL;

            switch (m_ClkGen.GetSource())
            {
                case M8000ClockSourceE.DIRect:
                    return JBertGenClockSourceE.EXTERNAL_MINUS_8;

                case M8000ClockSourceE.INTernal:
                    return JBertGenClockSourceE.INTERNAL;

                case M8000ClockSourceE.REFerence:
                    return JBertGenClockSourceE.EXTERNAL_INT_REF;

                case M8000ClockSourceE.CMULtiplier:
                    return JBertGenClockSourceE.EXTERNAL_TIMES_16;

                default:
                    throw new InvalidOperationException("No case found for the queried trigger source type.");
            }
        }

        /// <summary>
        /// The internal-reference case also fixes the reference frequency setting; both external
        /// divided choices map to direct input, and both multiplied choices select the multiplier
        /// and then run frequency detection.
        /// </summary>
        public void SetGeneratorClockSource(JBertGenClockSourceE clockSource)
        {
            switch (clockSource)
            {
                case JBertGenClockSourceE.INTERNAL:
                    m_ClkGen.SetSource(M8000ClockSourceE.INTernal);
                    break;

                case JBertGenClockSourceE.EXTERNAL_INT_REF:
                    m_ClkGen.SetSource(M8000ClockSourceE.REFerence);
                    
                    m_ClkGen.SetRefClockFrequency(RefClkFrequencyE.REF10);
                    break;

                case JBertGenClockSourceE.EXTERNAL_MINUS_8:
                case JBertGenClockSourceE.EXTERNAL_MINUS_16:
                    m_ClkGen.SetSource(M8000ClockSourceE.DIRect);
                    break;

                case JBertGenClockSourceE.EXTERNAL_TIMES_16:
                case JBertGenClockSourceE.EXTERNAL_TIMES_64:
                    m_ClkGen.SetSource(M8000ClockSourceE.CMULtiplier);
                    m_ClkGen.DetectClkMultFrequency();
                    break;

                default:
                    throw new InvalidOperationException("No case found for the queried clockSource type.");
            }
        }

        #endregion

        #region Generic

        public void SetPolarity(JBertPolarityE polarity)
        {
            M8000PolarityE keyPolarity;
            if (polarity == JBertPolarityE.NORMAL)
                keyPolarity = M8000PolarityE.NORMal;
            else
                keyPolarity = M8000PolarityE.INVerted;

            // Polarity is applied to the first data output only.
            m_DataOut1.SetPolarity(keyPolarity);
        }

        /// <summary>
        /// Maps generic options to instrument options: JITTER and SSC share the jitter-source
        /// option, DATA_RATE_12G checks the 16G generator option, CDR is reported as always present
        /// and unlisted options as absent.
        /// </summary>
        public bool IsOptionInstalled(JBertOptionE option)
        {
            switch (option)
            {
                case JBertOptionE.JITTER:
                    return base.IsOptionInstalled(M8000OptionE.JitterSources);

                case JBertOptionE.SSC:
                    return base.IsOptionInstalled(M8000OptionE.JitterSources);

                case JBertOptionE.SER_FER:
                    return base.IsOptionInstalled(M8000OptionE.SerFer);

                case JBertOptionE.INTERFERENCE:
                    return base.IsOptionInstalled(M8000OptionE.InterferenceSources);

                case JBertOptionE.SECOND_CHANNEL:
                    return base.IsOptionInstalled(M8000OptionE.SecondGeneratorChannel);

                case JBertOptionE.DATA_RATE_8G:
                    return base.IsOptionInstalled(M8000OptionE.Generator8G);

                case JBertOptionE.DATA_RATE_16G:
                    return base.IsOptionInstalled(M8000OptionE.Generator16G);

                case JBertOptionE.DATA_RATE_12G:
                    return base.IsOptionInstalled(M8000OptionE.Generator16G);

                case JBertOptionE.CDR:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Loss states come from the data input, generator-stopped is the negation of
        /// IsGeneratorRunning, and any other status throws NotSupportedException.
        /// </summary>
        public bool GetStatus(JBertStatusE status)
        {
            switch (status)
            {
                case JBertStatusE.DATA_LOSS:
                    return m_DataIn1.IsDataLoss();

                case JBertStatusE.SYNC_LOSS:
                    return m_DataIn1.IsSyncLoss();

                case JBertStatusE.CLOCK_LOSS:
                    return m_DataIn1.IsClockLoss();

                case JBertStatusE.GENERATOR_STOPPED:
                    return !IsGeneratorRunning();

                default:
                    throw new NotSupportedException();
            }
        }

        #endregion

        #region Data Input Methods

        public void SetInputState(bool state)
        {

        }

        /// <summary>
        /// Resets the counter baseline, waits 500 ms and reads the counters; it returns false only
        /// when the reported received-bit count is exactly zero.
        /// </summary>
        public bool IsDataReceived()
        {
            EnableErrorCounter(true);
            ResetErrorCounter();
            Thread.Sleep(500);
            double receivedBits, errorBits;
            GetErrorCounters(out receivedBits, out errorBits);
            EnableErrorCounter(false);

            if (receivedBits == 0)
                return false;
            else
                return true;
        }

        public void EnableSynchronizationAutoMode(bool enable)
        {
            // true selects automatic synchronisation and false manual.
            if (enable)
                m_DataIn1.SetSyncType(M8000SyncTypeE.AUTO);
            else
                m_DataIn1.SetSyncType(M8000SyncTypeE.MANual);
        }


        public void SetSynchronizationThreshold(double threshold)
        {
            m_DataIn1.SetSyncLossThreshold(threshold);
        }

        public void Synchronize()
        {
            m_DataIn1.SynchronizeOnce();
        }


        /// <summary>
        /// Maps the generic input mode to the comparator mode; unlisted modes throw.
        /// </summary>
        public void SetInputMode(JBertInputModeE mode)
        {
            switch (mode)
            {
                case JBertInputModeE.SE_POS:
                    M8000ComparatorExtensionMethods.SetInputCompareMode(m_DataIn1, M8000InputCompareModeE.SENormal);
                    break;

                case JBertInputModeE.SE_NEG:
                    M8000ComparatorExtensionMethods.SetInputCompareMode(m_DataIn1, M8000InputCompareModeE.SEComplement);
                    break;

                case JBertInputModeE.DIFF:
                    M8000ComparatorExtensionMethods.SetInputCompareMode(m_DataIn1, M8000InputCompareModeE.DIFFerential);
                    break;

                default:
                    throw new InvalidOperationException("No case found for the queried input mode.");
            }
        }

        public string DefaultPatternFolder
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public void SetPattern(string pattern, string patternName)
        {
            SetPattern(pattern, patternName, PatternFormatE.Hex);
        }

        /// <summary>
        /// Sizes the pattern in bit intervals, one per binary character or four per hex character,
        /// so "A5F0" gives 16; the count is raised to Granularity when smaller, then the pattern is
        /// stored under the default path prefix as NRZ.
        /// </summary>
        public void SetPattern(string pattern, string patternName, PatternFormatE format)
        {
            int numIntervals = (format == PatternFormatE.Bin) ? pattern.Length : pattern.Length * 4;
            if (numIntervals < (int)Granularity)
                numIntervals = (int)Granularity;

            SetPattern(m_DefaultPatternPath + patternName, pattern, format, PatternEncodingE.NORZ, numIntervals, false, false);
        }

        /// <summary>
        /// Does nothing while disconnected; the pattern name is the file name with every ".ptrn"
        /// removed, so "prbs.ptrn" is stored as "prbs".
        /// </summary>
        public void LoadPatternFromFile(string filePath)
        {
            if (!Connected)
                return;

            string pattern;
            PatternFormatE format;
            GetPatternDataFromFile(filePath, out pattern, out format);

            string patternName = Path.GetFileName(filePath);
            patternName = patternName.Replace(".ptrn", "");
            SetPattern(pattern, patternName, format);
        }

        /// <summary>
        /// Parses a pattern file decoded with code page 1252, reading trimmed, lowercased lines up
        /// to the first line starting with "data=", and taking format from a "format=" line; all
        /// text after that line, with spaces and line breaks removed, becomes the pattern.
        /// </summary>
        public static void GetPatternDataFromFile(string filePath, out string pattern, out PatternFormatE format)
        {
            format = PatternFormatE.Hex;
            bool formatFound = false;

            using (StringReader reader = new StringReader(Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(filePath))))
            {
                string line;
                do
                {
                    // If the file ends before a "data=" line, ReadLine returns null and Trim
                    // throws a NullReferenceException.
                    line = reader.ReadLine().Trim().ToLower();
                    if (line.StartsWith("format="))
                    {
                        // The checks run in order, so a format line containing "dual" gives binary
                        // even if it also contains "hex"; "bin" or "symbol" without an earlier
                        // match throws, and any other format value leaves the hex default
                        // unconfirmed.
                        if (line.Contains("dual"))
                        {
                            formatFound = true;
                            format = PatternFormatE.Bin;
                        }
                        else if (line.Contains("hex") || line.Contains("text"))
                        {
                            formatFound = true;
                            format = PatternFormatE.Hex;
                        }
                        else if (line.Contains("bin") || line.Contains("symbol"))
                        {
                            throw new NotImplementedException("Cannot handle data format \"Symbol\" or \"ascii\" pattern file \"" + filePath + "\"");
                        }
                    }
                } while (!line.StartsWith("data="));

                // Anything written on the "data=" line itself is not part of the pattern; for a
                // file "Format=Dual", "Data=", "0101 1100" the result is binary "01011100".
                pattern = reader.ReadToEnd();
                pattern = pattern.Replace(" ", "");
                pattern = pattern.Replace("\r", "");
                pattern = pattern.Replace("\n", "");
            }

            if (!formatFound)
                VFLogger.Instance.Warning("No valid data format definition found in pattern file \"" + filePath + "\", assuming hexadecimal data");
        }

        public void SetAnalyzerErrorLocationMode(JBertErrorLocationModeE mode)
        {
            // Not supported
        }

        public void SetAnalyzerErrorBlockLocation(uint start, uint length)
        {
            // Not supported
        }

        /// <summary>
        /// Maps each enum step to its decimal threshold; an unlisted value leaves the analyzer
        /// threshold unchanged.
        /// </summary>
        public void SetAutoAlignBerThreshold(JBertAlignmentBerThresholdE threshold)
        {
            switch (threshold)
            {
                case JBertAlignmentBerThresholdE.BER_1E_1:
                    m_DataIn1.SetAlignBerThreshold(1E-1);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_2:
                    m_DataIn1.SetAlignBerThreshold(1E-2);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_3:
                    m_DataIn1.SetAlignBerThreshold(1E-3);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_4:
                    m_DataIn1.SetAlignBerThreshold(1E-4);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_5:
                    m_DataIn1.SetAlignBerThreshold(1E-5);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_6:
                    m_DataIn1.SetAlignBerThreshold(1E-6);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_7:
                    m_DataIn1.SetAlignBerThreshold(1E-7);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_8:
                    m_DataIn1.SetAlignBerThreshold(1E-8);
                    break;

                case JBertAlignmentBerThresholdE.BER_1E_9:
                    m_DataIn1.SetAlignBerThreshold(1E-9);
                    break;
            }
        }

        public JBertAutoAlignStateE VoltageThresholdCenter(TimeSpan timeout)
        {
            // The overloads without an abort callback pass one that never requests an abort, so
            // only the timeout can end the alignment early.
            return this.VoltageThresholdCenter(timeout, () => false);
        }

        public JBertAutoAlignStateE VoltageThresholdCenter(TimeSpan timeout, Func<bool> abort)
        {
            return this.Align(timeout, abort, AlignType.VoltageCenter);
        }

        public JBertAutoAlignStateE AutoAlign(TimeSpan timeout)
        {
            return this.AutoAlign(timeout, () => false);
        }

        public JBertAutoAlignStateE AutoAlign(TimeSpan timeout, Func<bool> abort)
        {
            return this.Align(timeout, abort, AlignType.OptimizeBER);
        }

        public JBertAutoAlignStateE TimeCenter(TimeSpan timeout)
        {
            return this.TimeCenter(timeout, () => false);
        }

        public JBertAutoAlignStateE TimeCenter(TimeSpan timeout, Func<bool> abort)
        {
            return this.Align(timeout, abort, AlignType.TimeCenter);
        }

        /// <summary>
        /// Refuses to align unless the analyzer runs stably and receives data, starts the alignment
        /// and polls GetAlignState until it stops reporting RUNNING; timeout or abort stops it and
        /// returns INTERRUPTED, and any exception is logged and reported as UNSUCCESFUL.
        /// </summary>
        public JBertAutoAlignStateE Align(TimeSpan timeout, Func<bool> abort, AlignType alignType)
        {
            VFLogger.Instance.Internal("Align start");
            try
            {
                if (!this.IsAnalyzerRunningStable())
                {
                    VFLogger.Instance.Internal("Align stopped because the analyzer was not running");
                    return JBertAutoAlignStateE.UNSUCCESFUL;
                }

                // IsDataReceived resets the counter baseline as part of its check, before the
                // alignment begins.
                if (!this.IsDataReceived())
                {
                    VFLogger.Instance.Internal("Align stopped because no data was received");
                    return JBertAutoAlignStateE.UNSUCCESFUL;
                }

                VFLogger.Instance.Internal("Align pre-checks done");

                // The deadline is fixed before starting, so the pre-checks do not count toward the
                // timeout.
                DateTime endTime = DateTime.Now + timeout;

                StartAlign(alignType);
                Thread.Sleep(50);

                JBertAutoAlignStateE retValue = this.GetAlignState(alignType);

                // Each GetAlignState call sleeps at least 50 ms, so the loop polls at a bounded
                // rate rather than spinning.
                while (retValue == JBertAutoAlignStateE.RUNNING)
                {
                    if (DateTime.Now > endTime || abort())
                    {
                        StopAlign(alignType);
                        Thread.Sleep(100);
                        retValue = this.GetAlignState(alignType);
                        // The state read after stopping is replaced, so an abort or timeout is
                        // always reported as INTERRUPTED whatever the device shows.
                        retValue = JBertAutoAlignStateE.INTERRUPTED;
                        break;
                    }
                    retValue = this.GetAlignState(alignType);
                }

                Thread.Sleep(100);
                // The counter baseline is reset after alignment so later error counts exclude
                // errors caused while the sampling point was moving.
                ResetErrorCounter();
                VFLogger.Instance.Internal("Align end");
                return retValue;
            }
            catch (Exception e)
            {
                VFLogger.Instance.Internal("Align failed with exception: " + e.ToString());
                return JBertAutoAlignStateE.UNSUCCESFUL;
            }
        }

        public void StartAlign(AlignType alignType)
        {
            // TimeCenter maps to a time-only alignment, VoltageCenter to voltage-only, and every
            // other type, including OptimizeBER, to a full alignment.
            m_DataIn1.StartAlign(alignType == AlignType.TimeCenter ? M8000AlignTypeE.Time : alignType == AlignType.VoltageCenter ? M8000AlignTypeE.Voltage : M8000AlignTypeE.Full);
        }

        public void StopAlign(AlignType alignType)
        {
            // The alignment type is not used; the data input stops whatever alignment is running.
            m_DataIn1.StopAlign();
        }

        #endregion

        #region System Channel Methods

        public void EnableOutput(bool enable)
        {
            // Global switches on the system channel that affect all outputs or all jitter sources
            // at once, independent of the per-source flags kept here.
            m_System.SetGlobalOutputState(enable);
        }

        public void EnableJitter(bool enable)
        {
            m_System.SetGlobalJitterState(enable);
        }

        public bool JitterEnabled()
        {
            return m_System.GetGlobalJitterState();
        }

        #endregion

        #region Jitter Source - Unknown
        /// <summary>
        /// Returns SUCCESFUL while disconnected; otherwise waits 50 ms and reports RUNNING while
        /// the data input aligns, else waits 300 ms and judges the result from the symbol error
        /// ratio when available or the bit error ratio, passing below m_BerThresholdForStatusEval.
        /// </summary>
        public JBertAutoAlignStateE GetAlignState(AlignType alignType)
        {
            if (!Connected) return JBertAutoAlignStateE.SUCCESFUL;

            Thread.Sleep(50);
            if (m_DataIn1.IsAlignmentInProgress())
                return JBertAutoAlignStateE.RUNNING;

            Thread.Sleep(300);
            ErrorRatios errorRatios = m_DataIn1.GetInstantaneousErrorRatios();
            double errorRatio = 0;
            if (errorRatios.SymbolErrorRatio.HasValue)
                errorRatio = errorRatios.SymbolErrorRatio.Value;
            else
                errorRatio = errorRatios.BitErrorRatio;

            if (errorRatio < m_BerThresholdForStatusEval)
                return JBertAutoAlignStateE.SUCCESFUL;
            else
                return JBertAutoAlignStateE.UNSUCCESFUL;
        }

        #endregion

        #region Sequence handling

        /// <summary>
        /// Uploads the pattern sized like SetPattern, then builds and loads an analyzer sequence
        /// that references it by the same prefixed name.
        /// </summary>
        public void SetAnalyzerPattern(string pattern, string patternName, PatternFormatE format)
        {
            int numIntervals = (format == PatternFormatE.Bin) ? pattern.Length : pattern.Length * 4;
            if (numIntervals < (int)Granularity)
                numIntervals = (int)Granularity;

            SetPattern(m_DefaultPatternPath + patternName, pattern, format, PatternEncodingE.NORZ, numIntervals, false, false);

            SetAnalyzerPattern(patternName);
        }

        /// <summary>
        /// Does nothing while disconnected; any order other than 10, 11, 15, 23 or 31 is replaced
        /// by 7, so 9 yields the polynomial "2^7-1", and the analyzer sequence is a single
        /// sync-and-loop PRBS block of Granularity length.
        /// </summary>
        public void SetAnalyzerPrbs(int prbs)
        {
            if (!Connected)
                return;

            if (prbs != 10 && prbs != 11 && prbs != 15 && prbs != 23 && prbs != 31)
                prbs = 7;

            string polynomial = "2^" + prbs + "-1";
            int blockLength = (int)Granularity;
            string sequenceString = string.Format(
                                                    this.SequenceXmlHeader +
                                                    "<symbolWidth>{0}</symbolWidth>" +
                                                    "<sequence>" +
                                                    "<syncAndLoopBlock length=\"{1}\" name=\"Block 1\">" +
                                                    "<prbs polynomial=\"{2}\" />" +
                                                    "</syncAndLoopBlock>" +
                                                    "</sequence>" +
                                                    "</sequenceDefinition>",
                                                    this.SymbolWidth,
                                                    blockLength,
                                                    polynomial);

            SetSequence(m_DataInSequenceName, sequenceString, new string[] { m_DataIn1.Identifier });
        }

        /// <summary>
        /// Loads the sequence onto the first data output, and also onto the second when requested;
        /// the second output's field must be non-null for that.
        /// </summary>
        public void SetGeneratorSequence(string sequence, bool useTwoChannels = false)
        {
            List<string> channelIdentifiers = new List<string> { m_DataOut1.Identifier };
            if (useTwoChannels)
                channelIdentifiers.Add(m_DataOut2.Identifier);

            SetSequence(m_DataOutSequenceName, sequence, channelIdentifiers);
        }

        /// <summary>
        /// Builds a generator sequence that loops one block over the stored pattern, using the
        /// length the base reports for the prefixed pattern path.
        /// </summary>
        public void UsePatternFromFile(string patternName)
        {
            int patternLength = base.GetPatternLength(m_DefaultPatternPath + patternName);
            string sequenceString = string.Format(
                                                    this.SequenceXmlHeader +
                                                    "<symbolWidth>{0}</symbolWidth>" +
                                                    "<sequence>" +
                                                    "<loop>" +
                                                    "<block length=\"{1}\" name=\"Block 1\">" +
                                                    "<pattern source=\"{2}\" />" +
                                                    "</block>" +
                                                    "</loop>" +
                                                    "</sequence>" +
                                                    "</sequenceDefinition>",
                                                    this.SymbolWidth,
                                                    patternLength,
                                                    this.m_DefaultPatternPath + patternName);

            SetSequence(m_DataOutSequenceName, sequenceString, new string[] { m_DataOut1.Identifier });
        }

        /// <summary>
        /// Analyzer counterpart that uses a sync-and-loop block, so the analyzer synchronises on
        /// the pattern before comparing; the block length comes from the stored pattern.
        /// </summary>
        public void SetAnalyzerPattern(string patternName)
        {
            int patternLength = base.GetPatternLength(m_DefaultPatternPath + patternName);

            string sequenceString = string.Format(
                                                    this.SequenceXmlHeader +
                                                    "<symbolWidth>{0}</symbolWidth>" +
                                                    "<sequence>" +
                                                    "<syncAndLoopBlock length=\"{1}\" name=\"Block 1\">" +
                                                    "<pattern source=\"{2}\" />" +
                                                    "</syncAndLoopBlock>" +
                                                    "</sequence>" +
                                                    "</sequenceDefinition>",
                                                    this.SymbolWidth,
                                                    patternLength,
                                                    this.m_DefaultPatternPath + patternName);

            SetSequence(m_DataInSequenceName, sequenceString, new string[] { m_DataIn1.Identifier });
        }

        /// <summary>
        /// Restarts the generator sequence only when at least one sequence exists on the
        /// instrument; otherwise it returns without any call.
        /// </summary>
        public void ResetSequenceState()
        {
            if (VFUtilities.IsNullOrEmpty(GetSequenceNames()))
                return;

            RestartSequence(m_DataOutSequenceName);
        }

        public int GetSequenceState()
        {
            // Reports the block currently played by the first data output.
            return m_DataOut1.GetCurrentSequenceBlockNumber();
        }

        public void NextSequenceState()
        {
            BreakSequence();
        }

        /// <summary>
        /// RESTART restarts the generator sequence and any other event breaks to the next block.
        /// </summary>
        public void SequenceEvent(JBertSequenceEventE value)
        {
            if (value == JBertSequenceEventE.RESTART)
            {
                RestartSequence(m_DataOutSequenceName);
                return;
            }

            BreakSequence();
        }

        /// <summary>
        /// Restarts the generator sequence and then immediately breaks into its next block.
        /// </summary>
        public void Start()
        {
            RestartSequence(m_DataOutSequenceName);
            BreakSequence();
        }

        public void Stop()
        {
            ResetSequenceState();
        }

        #endregion
    }
}
