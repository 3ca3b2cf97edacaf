/*
 * Implements data-input channels: error counters, error ratios, synchronization, auto-alignment,
 * capture of received bits, and the M8041A equalization and CDR settings. M8000DataInChannel keeps
 * a baseline counter snapshot, which ResetErrorCounter stores and the SinceLastReset methods
 * subtract from a fresh read. AutoAlign runs pre-checks, starts alignment with an
 * operation-complete request, then polls GetAlignState until the alignment finishes, times out or
 * is aborted. Capture sets depth and holdoff, polls the run status once a second, and turns the
 * saved capture into a string of 0 and 1 characters. Abort can end that polling through a
 * lock-guarded flag. M8041ADataInChannel supplies one M8041AScpiChannel for every SCPI interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Derived classes supply ScpiChannel; the signal-state properties return that same object
    /// under narrower interfaces.
    /// </summary>
    public abstract class M8000DataInChannel : VFAgM8000InChannel, IVFCapture, IM8000InputSignalState, IM8000SignalState
    {
        /// <summary>
        /// GetAlignState reports success only when the error ratio read after alignment is below
        /// this value.
        /// </summary>
        private const double m_BerThresholdForStatusEval = 0.2;

        /// <summary>
        /// Baseline for the SinceLastReset methods; it is null until ResetErrorCounter runs or one
        /// of those methods first sets it.
        /// </summary>
        private Counters m_StartCounters;

        private Lazy<M8000CaptureScpiChannel> m_CaptureScpiChannel;

        protected abstract IDataInScpiChannel ScpiChannel { get; }

        public ISignalStateScpiChannel SignalStateScpiChannel { get { return ScpiChannel; } }

        public IInputSignalStateScpiChannel InputSignalStateScpiChannel { get { return ScpiChannel; } }

        private M8000CaptureScpiChannel CaptureScpiChannel { get { return m_CaptureScpiChannel.Value; } }

        /// <summary>
        /// -1 means the count has not been determined yet; M8041ADataInChannel caches its probed
        /// result here.
        /// </summary>
        protected int m_NumberOfInputEqualizationPresets = -1;

        public M8000DataInChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            // Lazy creation builds the capture SCPI object only when a capture member first reads
            // CaptureScpiChannel.
            m_CaptureScpiChannel = new Lazy<M8000CaptureScpiChannel>(() => new M8000CaptureScpiChannel(System, Identifier));
        }

        /// <summary>
        /// Checks if any data is received at the data input channel (after a short waiting time has been passed)
        /// </summary>
        /// <returns>True, if data is received</returns>
        public bool IsDataReceived()
        {
            // Takes a new baseline, waits 500 ms, and returns false only when connected and the
            // counted bits have not moved. A disconnected channel always reports true. The call
            // also replaces any earlier baseline.
            ResetErrorCounter();
            Thread.Sleep(500);
            if (Connected && GetCounters().CountedBits == m_StartCounters.CountedBits)
                return false;
            return true;
        }

        public void ResetErrorCounter()
        {
            m_StartCounters = GetCounters();
        }

        /// <summary>
        /// Reports bits and errors as differences between a fresh read and the baseline. A
        /// time-based estimate can replace them, see below.
        /// </summary>
        public void GetBitCountersSinceLastReset(out double receivedCounter, out double errorCounter)
        {
            if (Connected)
            {
                Counters stopCounters = GetCounters();
                if (m_StartCounters == null)
                {
                    // The baseline then comes from a second read made after stopCounters, so this
                    // first call reports only what changed between those two reads.
                    ResetErrorCounter();
                }
                receivedCounter = stopCounters.CountedBits - m_StartCounters.CountedBits;
                errorCounter = stopCounters.ErroneousBits - m_StartCounters.ErroneousBits;
                double timeCounter = stopCounters.TimeStamp - m_StartCounters.TimeStamp;
                double dataRate = System.GetFrequency();
                // Expected bit count is elapsed counter time times System.GetFrequency(), rounded
                // half away from zero.
                double allBits = Math.Round(timeCounter * dataRate, 0, MidpointRounding.AwayFromZero);
                if (allBits > receivedCounter * 1.2) // SetTP/GetTP in Sequence during measurment => counts more time than bits
                {
                    // Example: allBits 1000 against 800 counted bits gives 1000 > 960, so 1000
                    // received and 500 errors are reported, a ratio of 0.5.
                    receivedCounter = allBits;
                    errorCounter = receivedCounter / 2;
                }
            }
            else
            {
                // Disconnected: a fixed 1e12 received and 0 errors, so the ratio is zero.
                receivedCounter = 1000000000000;
                errorCounter = 0;
            }
        }

        /// <summary>
        /// Same scheme as the bit counters, but for symbols. It throws InvalidOperationException
        /// when the instrument gives no symbol count, and the 1.2 check still uses bit counts.
        /// </summary>
        public void GetSymbolCountersSinceLastReset(out double receivedCounter, out double errorCounter)
        {
            if (Connected)
            {
                Counters stopCounters = GetCounters();
                CheckCounters("SER", stopCounters.ComparedSymbols);

                if (m_StartCounters == null)
                {
                    ResetErrorCounter();
                }
                receivedCounter = stopCounters.ComparedSymbols.Value - m_StartCounters.ComparedSymbols.Value;
                errorCounter = stopCounters.ErroredSymbols.Value - m_StartCounters.ErroredSymbols.Value;
                double bitCounter = stopCounters.CountedBits - m_StartCounters.CountedBits;
                double timeCounter = stopCounters.TimeStamp - m_StartCounters.TimeStamp;
                double dataRate = System.GetFrequency();
                double allBits = Math.Round(timeCounter * dataRate, 0, MidpointRounding.AwayFromZero);
                if (allBits > bitCounter * 1.2) // SetTP/GetTP in Sequence during measurment => counts more time than bits
                {
                    // When the time estimate is used, allBits is scaled by the total compared
                    // symbols over total counted bits. With zero compared symbols the factor stays
                    // 1, and received equals allBits.
                    double bit2SymbolRatio = 1;
                    if (stopCounters.ComparedSymbols.Value != 0)
                        bit2SymbolRatio = stopCounters.ComparedSymbols.Value / stopCounters.CountedBits;
                    receivedCounter = bit2SymbolRatio * allBits;
                    errorCounter = receivedCounter / 2;
                }
            }
            else
            {
                receivedCounter = 1000000000000;
                errorCounter = 0;
            }
        }

        /// <summary>
        /// Frame version of the same calculation; a missing frame count throws before any baseline
        /// is taken.
        /// </summary>
        public void GetFrameCountersSinceLastReset(out double receivedCounter, out double errorCounter)
        {
            if (Connected)
            {
                Counters stopCounters = GetCounters();
                CheckCounters("FER", stopCounters.Frames);

                if (m_StartCounters == null)
                {
                    ResetErrorCounter();
                }
                receivedCounter = stopCounters.Frames.Value - m_StartCounters.Frames.Value;
                errorCounter = stopCounters.ErroredFrames.Value - m_StartCounters.ErroredFrames.Value;
                double bitCounter = stopCounters.CountedBits - m_StartCounters.CountedBits;
                double timeCounter = stopCounters.TimeStamp - m_StartCounters.TimeStamp;
                double dataRate = System.GetFrequency();
                double allBits = Math.Round(timeCounter * dataRate, 0, MidpointRounding.AwayFromZero);
                if (allBits > bitCounter * 1.2) // SetTP/GetTP in Sequence during measurment => counts more time than bits
                {
                    double bit2FrameRatio = 1;
                    if (stopCounters.Frames.Value != 0)
                        bit2FrameRatio = stopCounters.Frames.Value / stopCounters.CountedBits;
                    receivedCounter = bit2FrameRatio * allBits;
                    errorCounter = receivedCounter / 2;
                }
            }
            else
            {
                receivedCounter = 1000000000000;
                errorCounter = 0;
            }
        }

        /// <summary>
        /// A null counter means that error-ratio mode cannot be read; the message names the mode,
        /// "SER" or "FER".
        /// </summary>
        private void CheckCounters(string errorRatioMode, double? counter)
        {
            if (!counter.HasValue)
                throw new InvalidOperationException("Reading " + errorRatioMode + " counters is not possible in the current system's state. Please check if valid pattern sequences are defined!");
        }

        public Counters GetCounters()
        {
            // Disconnected reads return Counters.Default(), so the counter methods still have
            // values to subtract.
            if (!Connected)
                return Counters.Default();

            return ScpiChannel.BitCounter.Get();
        }

        /// <summary>
        /// Sums of ones and zeros from one read, not relative to m_StartCounters, unlike the
        /// SinceLastReset methods.
        /// </summary>
        public void GetBerCounters(out double bitCounter, out double errorCounter)
        {
            Counters counters = GetCounters();
            bitCounter = counters.Counted1s + counters.Counted0s;
            errorCounter = counters.Erroneous1s + counters.Erroneous0s;
        }

        #region Status

        public ErrorRatios GetInstantaneousErrorRatios()
        {
            if (!Connected)
                return ErrorRatios.Default();
            return ScpiChannel.InstantaneousBitErrorRate.Get();
        }

        public double GetInstantaneousBer()
        {
            return GetInstantaneousErrorRatios().BitErrorRatio;
        }

        public double GetInstantaneousFer()
        {
            ErrorRatios errorRatios = GetInstantaneousErrorRatios();
            // A missing frame ratio is reported as 1, the same as every frame in error;
            // GetInstantaneousSer does the same for symbols.
            if (!errorRatios.FrameErrorRatio.HasValue)
                return 1;
            return errorRatios.FrameErrorRatio.Value;
        }

        public double GetInstantaneousSer()
        {
            ErrorRatios errorRatios = GetInstantaneousErrorRatios();
            if (!errorRatios.SymbolErrorRatio.HasValue)
                return 1;
            return errorRatios.SymbolErrorRatio.Value;
        }

        public void SynchronizeOnce()
        {
            ScpiChannel.SynchronizeOnce.Invoke();
            // Passes a one-second limit to WaitForOperationComplete after the synchronize command.
            System.WaitForOperationComplete(TimeSpan.FromSeconds(1));
        }

        public void SetSyncType(M8000SyncTypeE syncType)
        {
            ScpiChannel.SyncType.Set(syncType);
        }

        public void SetSyncLossThreshold(double syncLossThreshold)
        {
            ScpiChannel.SyncLossThreshold.Set(syncLossThreshold);
        }

        public void SetSyncMode(M8000SyncModeE syncMode)
        {
            ScpiChannel.SyncMode.Set(syncMode);
        }

        public M8000AutoAlignStateE AutoAlign(TimeSpan timeout, Func<bool> abort = null, M8000AlignTypeE alignType = M8000AlignTypeE.Full)
        {
            // Disconnected reports Successful without touching the instrument.
            if (!Connected)
                return M8000AutoAlignStateE.Successful;

            // A null abort delegate becomes one that never aborts, so only the timeout ends the
            // loop early.
            if (abort == null)
                abort = () => { return false; };

            VFLogger.Instance.Internal("Align start");
            try
            {
                // Pre-checks take at least 1.5 s of sleeps: about 1 s in IsAnalyzerRunningStable
                // and 500 ms in IsDataReceived. IsDataReceived also resets the baseline.
                if (!IsAnalyzerRunningStable())
                {
                    VFLogger.Instance.Internal("Align stopped because the analyzer was not running");
                    return M8000AutoAlignStateE.Failed;
                }
                if (!IsDataReceived())
                {
                    VFLogger.Instance.Internal("Align stopped because no data was received");
                    return M8000AutoAlignStateE.Failed;
                }
                VFLogger.Instance.Internal("Align pre-checks done");

                // The deadline is set after the pre-checks, so their time does not count against
                // the timeout.
                DateTime abortTime = DateTime.Now + timeout;

                StartAlign(alignType);
                Thread.Sleep(TimeSpan.FromMilliseconds(50));
                // Each poll takes at least 50 ms, and 350 ms once the alignment has finished.
                M8000AutoAlignStateE status = GetAlignState(alignType);
                while (status == M8000AutoAlignStateE.InProgress)
                {
                    if (DateTime.Now > abortTime || abort())
                    {
                        // On timeout or abort the alignment is stopped, and one more state read
                        // follows the pause; the result is Aborted whatever that read returns.
                        StopAlign();
                        Thread.Sleep(TimeSpan.FromMilliseconds(100));
                        GetAlignState(alignType);   // to clear state bit
                        status = M8000AutoAlignStateE.Aborted;
                        break;
                    }
                    status = GetAlignState(alignType);
                }

                Thread.Sleep(TimeSpan.FromMilliseconds(100));
                // The baseline is retaken after alignment, so later SinceLastReset calls exclude
                // errors counted during alignment.
                ResetErrorCounter();
                VFLogger.Instance.Internal("Align end");
                return status;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as Failed instead of propagating.
                VFLogger.Instance.Internal("Align failed with exception: " + e.ToString());
                return M8000AutoAlignStateE.Failed;
            }
        }

        /// <summary>
        /// Checks clock loss 50 times, 20 ms apart (about one second). A single clock loss returns
        /// false, and a disconnected channel also returns false.
        /// </summary>
        public bool IsAnalyzerRunningStable()
        {
            if (!Connected)
                return false;

            for (int i = 0; i < 50; i++)
            {
                if (this.IsClockLoss())
                {
                    return false;
                }
                Thread.Sleep(TimeSpan.FromMilliseconds(20));
            }
            return true;
        }

        public M8000AutoAlignStateE GetAlignState(M8000AlignTypeE alignType)
        {
            if (!Connected)
                return M8000AutoAlignStateE.Successful;

            // alignType does not change the evaluation: completion comes from the status registers
            // and success from the error ratio.
            Thread.Sleep(TimeSpan.FromMilliseconds(50));
            if (IsAlignmentInProgress())
                return M8000AutoAlignStateE.InProgress;

            Thread.Sleep(TimeSpan.FromMilliseconds(300));
            ErrorRatios ber = GetInstantaneousErrorRatios();
            double value = 0;
            // The symbol ratio is preferred and the bit ratio is used when none is given. SER 0.05
            // gives Successful; BER 0.3 gives Failed.
            if (ber.SymbolErrorRatio.HasValue)
                value = ber.SymbolErrorRatio.Value;
            else
                value = ber.BitErrorRatio;
            
            if (value < m_BerThresholdForStatusEval)
            {
                return M8000AutoAlignStateE.Successful;
            }

            return M8000AutoAlignStateE.Failed; // the command returned, but the align was not successful
        }

        public void StartAlign(M8000AlignTypeE alignType)
        {
            // Reading the event status register first clears old events, so the operation-complete
            // bit checked later comes from this alignment.
            ScpiChannel.EventStatusRegister.Get();
            ScpiChannel.BeginTransaction();
            // An alignType outside these three cases sends no align command, only the enable and
            // operation-complete request.
            switch (alignType)
            {
                case M8000AlignTypeE.Full: ScpiChannel.AutoAlignFull.Invoke(); break;
                case M8000AlignTypeE.Time: ScpiChannel.AutoAlignTime.Invoke(); break;
                case M8000AlignTypeE.Voltage: ScpiChannel.AutoAlignVoltage.Invoke(); break;
            }
            // Enables only bit 0 (operation complete) for the summary, then requests operation
            // complete after the align command.
            ScpiChannel.EventStatusEnable.Set(1);
            ScpiChannel.OperationCompleteCommand.Invoke();
            ScpiChannel.ExecuteTransaction();
        }

        public void StopAlign()
        {
            ScpiChannel.AutoAlignAbort.Invoke();
        }

        /// <summary>
        /// Per IEEE 488.2 status reporting, status-byte bit 0x20 summarizes enabled event bits.
        /// Only when it is set is the event register read, and its bit 0 marks alignment done.
        /// Status 0x20 with register 1 returns false; status 0 returns true. Disconnected returns
        /// false.
        /// </summary>
        public bool IsAlignmentInProgress()
        {
            bool autoAlignDone = false;

            if (!Connected)
                return false;

            byte status = (byte)ScpiChannel.StatusByte.Get();
            if ((status & 0x20) == 32)
            {
                autoAlignDone = (ScpiChannel.EventStatusRegister.Get() & 1) == 1;
            }
            return !autoAlignDone;
        }

        #endregion

        public void SetAlignBerThreshold(double berThreshold)
        {
            ScpiChannel.AlignmentBerThreshold.Set(berThreshold);
        }

        /// <summary>
        /// Static, so one lock is shared by all instances while guarding each instance's own
        /// m_Abort.
        /// </summary>
        private static object m_AbortLock = new object();

        private bool m_Abort;

        #region Capture

        public void SetCaptureMode(CaptureModeE mode)
        {
            CaptureScpiChannel.AcquisitionSource.Set((M8000CaptureModeE)mode);
        }

        public void SetCaptureTriggerPattern(string pattern)
        {
            throw new Exception("Capture on Pattern not supported by M8000 DataIn.");
        }

        public string Capture(int length, int holdoff)
        {
            if (!Connected)
                return "";
            lock (m_AbortLock)
            {
                // A flag left set from an earlier Abort is cleared here, so only an Abort during
                // this capture stops it.
                m_Abort = false;
            }
            CaptureScpiChannel.AcquisitionDepth.Set(length);
            CaptureScpiChannel.AcquisitionHoldoff.Set(holdoff);
            CaptureScpiChannel.Start.Invoke();

            int count = 0;
            int status = 0;
            // Polls at most 50 times, one second apart, while the run status is 1; any other
            // status ends the loop.
            do
            {
                Thread.Sleep(TimeSpan.FromMilliseconds(1000));
                lock (m_AbortLock)
                {
                    if (m_Abort)
                    {
                        CaptureScpiChannel.Stop.Invoke();
                        return "No Error found";
                    }
                }

                status = CaptureScpiChannel.RunStatus.Get();
                count++;
            } while (count != 50 && status == 1);
            // Still running after 50 polls: the capture is stopped and the same text as after an
            // abort is returned.
            if (status == 1)
            {
                CaptureScpiChannel.Stop.Invoke();
                return "No Error found";
            }
            else
            {
                // Saves the capture to "shared:capture", sets 8 bits per byte, and reads length
                // from offset 0.
                CaptureScpiChannel.Save.Invoke(Identifier, "shared:capture", true);
                ScpiChannel.DataPackedBitsPerByte.Set(8);
                byte[] dataBytes = ScpiChannel.DataPattern.Get("shared:capture", 0, length);
                StringBuilder sb = new StringBuilder();

                // Bits are written most significant first, so byte 0xA0 becomes "10100000"; the
                // string holds 8 characters per returned byte.
                for (int i = 0; i < dataBytes.Length; i++)
                {
                    byte mask = 0x80;
                    for (int j = 0; j < 8; j++)
                    {
                        if ((dataBytes[i] & mask) == 0)
                            sb.Append("0");
                        else
                            sb.Append("1");
                        mask >>= 1;
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Capture reads this flag once per one-second poll, so an abort takes effect at the next
        /// poll.
        /// </summary>
        public void Abort()
        {
            lock (m_AbortLock)
            {
                m_Abort = true;
            }
        }

        /// <summary>
        /// The reply must have exactly two fields; the second is parsed as the count, and
        /// Int32.Parse throws on non-integer text. GetCapturedDepth uses the same rule.
        /// </summary>
        public int GetCaptureErrorCount()
        {
            string[] array = CaptureScpiChannel.CapturedErrorRate.Get();
            if (array.Length != 2)
            {
                throw new Exception("The query result was not expected!");
            }
            return Int32.Parse(array[1]);
        }

        public int GetCapturedDepth()
        {
            string[] array = CaptureScpiChannel.CapturedDepth.Get();
            if (array.Length != 2)
            {
                throw new Exception("The query result was not expected!");
            }
            return Int32.Parse(array[1]);
        }

        #endregion
    }

    internal class M8041ADataInChannel :
        M8000DataInChannel,
        IM8000CdrCustomizable,
        IM8000Cdr,
        IM8000InputEqualizationPresets,
        IM8000InputEqualization,
        IM8000Comparator,
        IM8000ComparatorSensitivity,
        IM8000ComparatorSquelchThreshold,
        IM8000ComparatorTerminated
    {
        /// <summary>
        /// The one instance returned by ScpiChannel and by every interface property below.
        /// </summary>
        private M8041AScpiChannel m_ScpiChannel;

        protected override IDataInScpiChannel ScpiChannel
        {
            get { return m_ScpiChannel; }
        }

        public IInputEqualizationPresetsScpiChannel InputEqualizationChannel
        {
            get { return m_ScpiChannel; }
        }

        public IComparatorScpiChannel ComparatorChannel
        {
            get { return m_ScpiChannel; }
        }

        public IComparatorSensitivityScpiChannel ComparatorSensitivityChannel
        {
            get { return m_ScpiChannel; }
        }

        public IComparatorSquelchThresholdScpiChannel ComparatorSquelchThresholdChannel
        {
            get { return m_ScpiChannel; }
        }

        public IComparatorTerminatedScpiChannel ComparatorTerminatedChannel
        {
            get { return m_ScpiChannel; }
        }

        public ICdrCustomizableScpiChannel CdrCustomizableScpiChannel
        {
            get { return m_ScpiChannel; }
        }

        public M8041ADataInChannel(M8000Module module, string identifier)
            : base(module, identifier)
        {
            m_ScpiChannel = new M8041AScpiChannel(System, identifier);
        }

        #region Equalization

        /// <summary>
        /// The preset name is parsed as an M8000InputEqualizationE and its integer value applied;
        /// dataRate is not used.
        /// </summary>
        public void SetInputEqualization(string preset, double dataRate)
        {
            (this as IM8000InputEqualizationPresets).SetInputEqualizationPreset((int)VFUtilities.ParseEnum<M8000InputEqualizationE>(preset));
        }

        /// <summary>
        /// Determines the number of available presets.
        /// Requires that the analyzer is in the correct mode
        /// </summary>
        /// <returns>The number of available equalization presets</returns>
        public int GetNumberOfInputEqualizationPresets()
        {
            // Disconnected reports 10 and caches nothing.
            if (!Connected)
                return 10;

            // Once cached, later connected calls return the stored count without probing again.
            if (m_NumberOfInputEqualizationPresets > -1)
                return m_NumberOfInputEqualizationPresets;

            // Starts at 0, so a channel without the equalization option caches 0.
            m_NumberOfInputEqualizationPresets = 0;

            if (IsOptionInstalled(M8000OptionE.AnalyzerEqualization))
            {
                // Probing changes the live preset. It tries preset 4, then 10, and each success
                // raises the count while failures are swallowed. If 4 succeeds and 10 throws, the
                // result is 4; the saved preset is then restored.
                M8000InputEqualizationE prevSetting = GetInputEqualizationPreset();
                try
                {
                    ((IM8000InputEqualizationPresets)this).SetInputEqualizationPreset(4);
                    m_NumberOfInputEqualizationPresets = 4;
                }
                catch
                { }

                try
                {
                    ((IM8000InputEqualizationPresets)this).SetInputEqualizationPreset(10);
                    m_NumberOfInputEqualizationPresets = 10;
                }
                catch
                { }
                M8000InputEqualizationPresetsExtensionMethods.SetInputEqualizationPreset(this, (int)prevSetting);
            }

            return m_NumberOfInputEqualizationPresets;
        }

        /// <summary>
        /// dataRate is not used; the list is the same for every rate.
        /// </summary>
        public System.Collections.Generic.List<string> GetAvailableInputEqualizationPresets(double dataRate)
        {
            return GetAvailableInputEqualizationPresets();
        }

        public System.Collections.Generic.List<string> GetAvailableInputEqualizationPresets()
        {
            return GetAvailableRegularInputEqualizationPresets().Select(x => x.ToString()).ToList();
        }

        /// <summary>
        /// Covers 0 through num inclusive, so num 4 yields five values, 0 to 4. The caller converts
        /// each with ToString, which gives the enum name when one is defined.
        /// </summary>
        private List<M8000InputEqualizationE> GetAvailableRegularInputEqualizationPresets()
        {
            List<M8000InputEqualizationE> presets = new List<M8000InputEqualizationE>();
            int num = GetNumberOfInputEqualizationPresets();
            for (int i = 0; i <= num; i++)
            {
                presets.Add((M8000InputEqualizationE)i);
            }
            return presets;
        }

        private M8000InputEqualizationE GetInputEqualizationPreset()
        {
            // Returns OFF without querying when disconnected or when the equalization option is
            // missing.
            if (!Connected || !IsOptionInstalled(M8000OptionE.AnalyzerEqualization))
                return M8000InputEqualizationE.OFF;
            return m_ScpiChannel.InputEqualization.Get();
        }

        #endregion

        #region Cdr

        public void SetInputCdrState(bool enable)
        {
            m_ScpiChannel.CdrState.Set(enable);
        }

        /// <summary>
        /// Always true for this channel.
        /// </summary>
        public bool CanSetInputCdrSecondOrderPeaking => true;

        public void SetInputCdrSecondOrderPeaking(double peaking)
        {
            m_ScpiChannel.CdrSecondOrderPeaking.Set(peaking);
        }

        #endregion
    }
}
