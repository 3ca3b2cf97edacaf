/*
 * Groups the jitter-capable output channels of one M8000 system so that a single call applies a
 * jitter setting to every channel inside one system transaction, and a read returns a value only
 * when all channels agree. The base group keeps the same channels in four lists, each typed by one
 * interface, and AddChannels fills them together. Each setter hands a lambda to a
 * DoAsTransactionForEach overload, which picks a list and runs BeginTransaction, the per-channel
 * calls and then ExecuteTransaction on the shared system. The data-output subclass also keeps its
 * channels typed as M8041ADataOutChannel and sends its own setters through that list. Groups are
 * built only by the static Create methods, which set the system before any channel is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    class VFAgM8000JBertDataJitterOutGroup : VFAgM8000JBertJitterOutGroup
    {
        #region Common constructors
        /// <summary>
        /// Private, so instances come only from Create, which sets m_System. A group without it
        /// would throw a NullReferenceException at its first BeginTransaction.
        /// </summary>
        private VFAgM8000JBertDataJitterOutGroup() : base() { }

        /// <summary>
        /// Holds the same channels, in the same order, as the base lists. Every setter declared in
        /// this class walks only this list.
        /// </summary>
        protected List<M8041ADataOutChannel> m_DataOutChannels = new List<M8041ADataOutChannel>();

        /// <summary>
        /// Adds the channels to all four base lists first, so the base-class setters and
        /// GetFromAllChannels reach them too, and then adds them to m_DataOutChannels. Duplicates
        /// in channels are kept, so such a channel gets each setting twice.
        /// </summary>
        internal static VFAgM8000JBertDataJitterOutGroup Create(VFAgM8000 system, List<M8041ADataOutChannel> channels)
        {
            var group = new VFAgM8000JBertDataJitterOutGroup() { m_System = system };
            group.AddChannels(channels);
            group.m_DataOutChannels.AddRange(channels);
            return group;
        }

        /// <summary>
        /// Inside this class, the setters' lambdas bind to this overload, because C# drops
        /// base-class overloads when a method declared in the more derived type is applicable. The
        /// setters below therefore walk m_DataOutChannels and may call any M8041ADataOutChannel
        /// method.
        /// </summary>
        protected void DoAsTransactionForEach(Action<M8041ADataOutChannel> action)
        {
            base.DoAsTransactionForEach(m_DataOutChannels, action);
        }
        #endregion

        #region Common instrument specific methods
        /// <summary>
        /// Each setter captures its argument in the lambda, so every channel gets the same value
        /// within one transaction.
        /// </summary>
        internal void SetJitterSweepState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepState(enable));
        }

        internal void SetBoundedUncorrelatedFilter(M8000BUJFilterTypeE filter)
        {
            DoAsTransactionForEach((channel) => channel.SetBoundedUncorrelatedFilter(filter));
        }

        internal void SetBoundedUncorrelatedPrbsPolynom(M8000BUJPrbsTypeE prbs)
        {
            DoAsTransactionForEach((channel) => channel.SetBoundedUncorrelatedPrbsPolynom(prbs));
        }

        internal void SetBoundedUncorrelatedPrbsDataRate(M8000BUJPRBSDataRateTypeE prbsDR)
        {
            DoAsTransactionForEach((channel) => channel.SetBoundedUncorrelatedPrbsDataRate(prbsDR));
        }

        internal void SetRandomJitterLowPassFilter(M8000RjLowPassFilterTypeE rjLowPassFilterType)
        {
            DoAsTransactionForEach((channel) => channel.SetRandomJitterLowPassFilter(rjLowPassFilterType));
        }

        internal void SetSpectralRandomJitterLowPassFilterState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetSpectralRandomJitterLowPassFilterState(enable));
        }

        internal void SetSpectralRandomJitterAmplitude1(double amplitudeLF)
        {
            DoAsTransactionForEach((channel) => channel.SetSpectralRandomJitterAmplitude1(amplitudeLF));
        }

        internal void SetSpectralRandomJitterAmplitude2(double amplitudeHF)
        {
            DoAsTransactionForEach((channel) => channel.SetSpectralRandomJitterAmplitude2(amplitudeHF));
        }

        internal void SetHighFrequencyJitterUnit(M8000JitterUnitE jitterUnit)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyJitterUnit(jitterUnit));
        }

        internal void SetBoundedUncorrelatedJitterAmplitude(double jitterValuePeakPeak)
        {
            DoAsTransactionForEach((channel) => channel.SetBoundedUncorrelatedJitterAmplitude(jitterValuePeakPeak));
        }

        internal void SetHighFrequencyPeriodicJitter1Amplitude(double jitterValuePeakPeak)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter1Amplitude(jitterValuePeakPeak));
        }

        internal void SetHighFrequencyPeriodicJitter1Frequency(double frequency)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter1Frequency(frequency));
        }

        internal void SetHighFrequencyPeriodicJitter2Amplitude(double jitterValuePeakPeak)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter2Amplitude(jitterValuePeakPeak));
        }

        internal void SetHighFrequencyPeriodicJitter2Frequency(double frequency)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter2Frequency(frequency));
        }

        internal void SetJitterSweepLevelMode(M8000JitterSweepAmplitudeModeE mode)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepLevelMode(mode));
        }

        internal void SetJitterSweepLevel(double level)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepLevel(level));
        }

        internal void SetJitterSweepStartFrequency(double frequency)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepStartFrequency(frequency));
        }

        internal void SetJitterSweepStopFrequency(double frequency)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepStopFrequency(frequency));
        }

        internal void SelectJitterSweepDataFile(string profileFile)
        {
            DoAsTransactionForEach((channel) => channel.SelectJitterSweepDataFile(profileFile));
        }

        internal void SetJitterSweepNumberOfSteps(int steps)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepNumberOfSteps(steps));
        }

        internal void SetJitterSweepStepDistance(M8000JitterSweepDistanceE stepDist)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepStepDistance(stepDist));
        }

        internal void SetJitterSweepTime(double time)
        {
            DoAsTransactionForEach((channel) => channel.SetJitterSweepTime(time));
        }

        internal void SetHighFrequencyPeriodicJitter(double jitterValuePeakPeak, double frequency)
        {
            // Every channel gets the same amplitude and frequency, together with a fixed third
            // argument of 1.
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter(jitterValuePeakPeak, frequency, 1));
        }

        internal void SetRandomJitterAmplitude(double jitterValueRMS)
        {
            DoAsTransactionForEach((channel) => channel.SetRandomJitterAmplitude(jitterValueRMS));
        }

        internal void SetRandomJitterHighPassFilter(M8000RjHighPassFilterTypeE filterType)
        {
            DoAsTransactionForEach((channel) => channel.SetRandomJitterHighPassFilter(filterType));
        }
        #endregion
    }

    /// <summary>
    /// Holds channels that implement all three jitter interfaces and fans each setting out to them.
    /// It is built through Create or through a subclass.
    /// </summary>
    class VFAgM8000JBertJitterOutGroup
    {
        /// <summary>
        /// The system whose BeginTransaction and ExecuteTransaction bracket every group setter.
        /// Create sets it right after construction.
        /// </summary>
        protected VFAgM8000 m_System;
        /// <summary>
        /// Read only by GetFromAllChannels, which casts each entry to IM8000JitterOutChannel when
        /// it reads values back.
        /// </summary>
        protected List<VFAgM8000Channel> m_Channels = new List<VFAgM8000Channel>();
        /// <summary>
        /// This list and the next two are typed views of the same channels as m_Channels. Each
        /// DoAsTransactionForEach overload walks one of them.
        /// </summary>
        protected List<IM8000JitterOutChannel> m_JitterOutChannels = new List<IM8000JitterOutChannel>();
        protected List<IM8000RSscJitterOutChannel> m_RSscJitterOutChannels = new List<IM8000RSscJitterOutChannel>();
        protected List<IM8000SRjOutChannel> m_SRjOutChannels = new List<IM8000SRjOutChannel>();

        protected VFAgM8000JBertJitterOutGroup() { } 

        /// <summary>
        /// The constraint makes each channel fit every list, so AddChannels needs no casts.
        /// </summary>
        internal static VFAgM8000JBertJitterOutGroup Create<T>(VFAgM8000 system, List<T> channels)
            where T : VFAgM8000Channel, IM8000JitterOutChannel, IM8000RSscJitterOutChannel, IM8000SRjOutChannel
        {
            var group = new VFAgM8000JBertJitterOutGroup() { m_System = system };
            group.AddChannels(channels);
            return group;
        }

        /// <summary>
        /// Appends channels1 and then channels2, so inside one transaction the setters reach the
        /// first list's channels before the second's. A channel present in both lists is not merged
        /// and is called twice.
        /// </summary>
        internal static VFAgM8000JBertJitterOutGroup Create<T1, T2>(VFAgM8000 system, List<T1> channels1, List<T2> channels2)
            where T1 : VFAgM8000Channel, IM8000JitterOutChannel, IM8000RSscJitterOutChannel, IM8000SRjOutChannel
            where T2 : VFAgM8000Channel, IM8000JitterOutChannel, IM8000RSscJitterOutChannel, IM8000SRjOutChannel
        {
            var group = new VFAgM8000JBertJitterOutGroup() { m_System = system };
            group.AddChannels(channels1);
            group.AddChannels(channels2);
            return group;
        }

        /// <summary>
        /// Appends to all four lists at once, which keeps them equal in length and order.
        /// </summary>
        protected virtual void AddChannels<T>(List<T> channels)
            where T : VFAgM8000Channel, IM8000JitterOutChannel, IM8000RSscJitterOutChannel, IM8000SRjOutChannel
        {
            m_Channels.AddRange(channels);
            m_JitterOutChannels.AddRange(channels);
            m_RSscJitterOutChannels.AddRange(channels);
            m_SRjOutChannels.AddRange(channels);
        }

        /// <summary>
        /// Brackets the per-channel calls with BeginTransaction and ExecuteTransaction, so one
        /// group call forms one transaction. An empty list still begins and executes an empty
        /// transaction. If an action throws, the exception leaves the loop before
        /// ExecuteTransaction is reached.
        /// </summary>
        protected void DoAsTransactionForEach<T>(List<T> channels, Action<T> action)
        {
            m_System.BeginTransaction();
            foreach (var _channel in channels)
                action(_channel);
            m_System.ExecuteTransaction();
        }

        /// <summary>
        /// These three overloads differ only in the channel interface. The compiler picks the one
        /// whose interface declares the method the lambda calls, and that choice decides which list
        /// is walked.
        /// </summary>
        protected void DoAsTransactionForEach(Action<IM8000JitterOutChannel> action)
        {
            DoAsTransactionForEach(m_JitterOutChannels, action);
        }

        protected void DoAsTransactionForEach(Action<IM8000RSscJitterOutChannel> action)
        {
            DoAsTransactionForEach(m_RSscJitterOutChannels, action);
        }

        protected void DoAsTransactionForEach(Action<IM8000SRjOutChannel> action)
        {
            DoAsTransactionForEach(m_SRjOutChannels, action);
        }

        /// <summary>
        /// Reads one value per channel and returns the first value if every reading is AlmostEqual
        /// to it, and NaN otherwise. For readings 0.5, 0.5, 0.5 it returns 0.5. If AlmostEqual
        /// rejects any reading against the first, the result is NaN. Every channel is queried even
        /// after a mismatch, and an empty group makes First throw InvalidOperationException.
        /// </summary>
        protected double GetFromAllChannels(Func<IM8000JitterOutChannel, double> action)
        {
            var _results = new List<double>();
            // The typed foreach variable makes an explicit cast, so an entry without the interface
            // would throw InvalidCastException. Filling m_Channels through AddChannels, whose
            // constraint requires the interface, avoids this.
            foreach (IM8000JitterOutChannel _channel in m_Channels)
                _results.Add(action(_channel));
            var _firstval = _results.First();
            if (_results.All((_result) => VFMath.AlmostEqual(_result, _firstval)))
                return _firstval;
            return double.NaN;
        }

        internal void SetExternalJitterState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetExternalJitterState(enable));
        }

        internal void SetSpectralRandomJitterState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetSpectralRandomJitterState(enable));
        }

        internal void SetHighFrequencyPeriodicJitter1State(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter1State(enable));
        }

        internal void SetHighFrequencyPeriodicJitter2State(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetHighFrequencyPeriodicJitter2State(enable));
        }

        internal void SetRandomJitterState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetRandomJitterState(enable));
        }

        internal void SetBoundedUncorrelatedJitterState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetBoundedUncorrelatedJitterState(enable));
        }

        internal void SetResidualSscState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetResidualSscState(enable));
        }

        /// <summary>
        /// The group's single low-frequency periodic jitter maps to the channel's jitter 1. The
        /// frequency and amplitude setters and getters below also use jitter 1.
        /// </summary>
        internal void SetLowFrequencyPeriodicJitterState(bool enable)
        {
            DoAsTransactionForEach((channel) => channel.SetLowFrequencyPeriodicJitter1State(enable));
        }

        internal void SetLowFrequencyJitterUnit(M8000JitterUnitE jitterUnit)
        {
            DoAsTransactionForEach((channel) => channel.SetLowFrequencyJitterUnit(jitterUnit));
        }

        internal void SetResidualSscAmplitude(double jitterValuePeakPeakUI)
        {
            DoAsTransactionForEach((channel) => channel.SetResidualSscAmplitude(jitterValuePeakPeakUI));
        }

        internal void SetResidualSscFrequency(double frequency)
        {
            DoAsTransactionForEach((channel) => channel.SetResidualSscFrequency(frequency));
        }

        internal void SetLowFrequencyPeriodicJitterFrequency(double frequency)
        {
            DoAsTransactionForEach((channel) => channel.SetLowFrequencyPeriodicJitter1Frequency(frequency));
        }

        internal void SetLowFrequencyPeriodicJitterAmplitude(double jitterValuePeakPeak)
        {
            DoAsTransactionForEach((channel) => channel.SetLowFrequencyPeriodicJitter1Amplitude(jitterValuePeakPeak));
        }

        /// <summary>
        /// Gives NaN instead of any one channel's value when the channels report differing
        /// amplitudes.
        /// </summary>
        internal double GetLowFrequencyPeriodicJitterAmplitude()
        {
            return GetFromAllChannels((_channel) => _channel.GetLowFrequencyPeriodicJitter1Amplitude());
        }

        internal double GetLowFrequencyPeriodicJitterFrequency()
        {
            return GetFromAllChannels((_channel) => _channel.GetLowFrequencyPeriodicJitter1Frequency());
        }
    }
}
