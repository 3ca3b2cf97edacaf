namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// M8062A datqa out channel
    /// </summary>
    public class M8062ADataOutChannel : VFAgM8000Channel, IM8000SignalState, IM8000DataOutChannel, IM8000DeEmphasis, IM8000DeEmphasisPresets, IM8000IsiOutChannel,
        IM8000AdjustableTransitionTime, IM8000SRjOutChannel, IM8000RSscJitterOutChannel, IM8000JitterOutChannel, IM8000AmplifierOutChannel, IM8000AmplitudeRangeChannel, 
        IM8000F2JitterOutChannel, IM8000DelayChannel, IM8000ElectricalIdleOutChannel, IM8000ErrorInsertion, IM8000InterferenceAmplifier
    {
        /// <summary>
        /// Creates a M8062ADataOutChannel instance.
        /// </summary>
        /// <param name="module">Ref to M8045A module.</param>
        /// <param name="identifier">"1" "2" "3" "4"</param>
        public M8062ADataOutChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            // All interface properties below return this one object, so every feature shares its
            // connection and transaction state.
            m_ScpiChannel = new M8062AScpiChannel(System, identifier);
        }
        /// <summary>
        /// Provides access to scpi channel.
        /// </summary>
        private M8062AScpiChannel m_ScpiChannel;

        /// <summary>
        /// Provides access to scpi signal state interface.
        /// </summary>
        public ISignalStateScpiChannel SignalStateScpiChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to De-Emphasis settings
        /// </summary>
        public IDeEmphasisScpiChannel DeEmphasisChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to De-Emphasis presets.
        /// </summary>
        public IDeEmphasisPresetsScpiChannel DeEmphasisPresetsChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to wm8062a data out channel isi settings.
        /// </summary>
        public IIsiScpiChannel IsiChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to adjustable transition time settings.
        /// </summary>
        public IAdjustableTransitionTimeScpiChannel TransitionTimeChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to peridoic jitter settings.
        /// </summary>
        public ISRjScpiChannel SRjChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to random spread spectrum clocking jitter SSC.
        /// </summary>
        public IRSscScpiChannel RSscChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to jitter channel.
        /// </summary>
        public IJitterScpiChannel JitterChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to amplifier channel.
        /// </summary>
        public IAmplifierScpiChannel AmplifierChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to amplitude range channel.
        /// </summary>
        public IAmplitudeRangeScpiChannel AmplitudeRangeChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to F2 jitter settings/. Not supported. Always false.
        /// </summary>
        public bool CanSetF2JitterState { get { return false; } }

        /// <summary>
        /// Gets the F2 jitter channel interface.
        /// </summary>
        public IF2JitterScpiChannel F2JitterChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gets the delay channel interface.
        /// </summary>
        public IDelayScpiChannel DelayChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gets the electrical idle interface.
        /// </summary>
        public IElectricalIdleScpiChannel ElectricalIdleChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gets the error insertion channel interface.
        /// </summary>
        public IErrorInsertionScpiChannel ErrorInsertionChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gives access to the interference amplifier intrument channel.
        /// </summary>
        public IInterferenceAmplifierScpiChannel InterferenceAmplifierChannel { get { return m_ScpiChannel; } }

        bool IM8000IsiOutChannel.IsiAvailabilityQueried { get; set; }

        bool IM8000IsiOutChannel.IsiAvailable { get; set; }

        /// <summary>
        /// Execute preset_all for the scpi channel.
        /// </summary>
        public override void Preset()
        {
            // Unlike the M8041A channel, which only clears its own flag, this channel runs the
            // base preset.
            base.Preset();
        }

        /// <summary>
        /// Gets de-emphasis preCursor value.
        /// </summary>
        /// <param name="preCursor">preCursor index.</param>
        public double GetDeEmphasisPreCursor(int preCursor)
        {
            // This module returns signed values directly, so no sign-list lookup is needed.
            double value = this.GetPreCursor(preCursor).Get();
            return value;
        }

        /// <summary>
        /// Sets de-emphasis preCursor value.
        /// </summary>
        /// <param name="preCursor">preCursor index.</param>
        /// <param name="value">Value dB.</param>
        public void SetDeEmphasisPreCursor(int preCursor, double value)
        {
            // A signed dB value goes to the instrument as is, with no magnitude and sign split and
            // no transaction.
            this.GetPreCursor(preCursor).Set(value);
        }

        /// <summary>
        /// Gets de-emphasis postCursor value.
        /// </summary>
        /// <param name="postCursor">Index of postCursor.</param>
        public double GetDeEmphasisPostCursor(int postCursor)
        {
            double value = this.GetPostCursor(postCursor).Get();
            return value;
        }

        /// <summary>
        /// Sets de-emphasis postCursor value.
        /// </summary>
        /// <param name="postCursor">postCursor index.</param>
        /// <param name="value">Value dB/</param>
        public void SetDeEmphasisPostCursor(int postCursor, double value)
        {
            this.GetPostCursor(postCursor).Set(value);
        }

        /// <summary>
        /// Sets cursors val on all 10 registers at one shot.
        /// </summary>
        /// <param name="pre1">preCurser1 value for 10 registers</param>
        /// <param name="post1">postCurser1 value for 10 registers</param>
        public void SetDeEmphasisCursorsOnAllPresetRegisters(double[] pre1, double[] post1)
        {
            // Writes registers 0..9 only, so both arrays need at least 10 entries.
            for (int i=0; i<10; i++)
            {
                SetDeEmphasisCursors(i, pre1[i], post1[i]);
            }
        }

        /// <summary>
        /// Sets de-emphasis cursors on single register.
        /// </summary>
        /// <param name="registerNumber">Register to setup index.</param>
        /// <param name="pre1">DE-EMPHASIS_SCPI PRE1</param>
        /// <param name="post1">DE-EMPHASIS_SCPI POST1</param>
        /// <param name="pre2">DE-EMPHASIS_SCPI PRE2</param>
        /// <param name="post2">DE-EMPHASIS_SCPI POST2</param>
        /// <param name="post3">DE-EMPHASIS_SCPI POST3</param>
        /// <param name="post4">DE-EMPHASIS_SCPI POST4</param>
        /// <param name="post5">DE-EMPHASIS_SCPI POST5</param>
        public void SetDeEmphasisCursors(int registerNumber, double pre1, double post1, double pre2 = 0, double post2 = 0, double post3 = 0, double post4 = 0, double post5 = 0)
        {
            // The register order is pre2, pre1, post1, post2..post5. Values keep their signs.
            double[] deEmphasisPresetRegisterValues = { pre2, pre1, post1, post2, post3, post4, post5 };
            
            m_ScpiChannel.DeEmphasisPresetRegister.Set(registerNumber, deEmphasisPresetRegisterValues);
        }

        /// <summary>
        /// Gets EQ values from all registers.
        /// </summary>
        public double[,] GetEqValuesFromRegisters()
        {
            // 31 registers by 2 columns (pre1, post1). When disconnected, the array is all zeros.
            double[,] eqValues = new double[31,2];
            if (!Connected)
                return eqValues;

            for (int i = 0; i<31; i++)
            {
                double[] oneRegisterValues = new double[0];
                oneRegisterValues = m_ScpiChannel.DeEmphasisPresetRegister.Get(i);

                // Index 1 is pre1 and index 2 is post1, following the register order used by
                // SetDeEmphasisCursors.
                eqValues[i, 0] = oneRegisterValues[1]; // preCursor 1
                eqValues[i, 1] = oneRegisterValues[2]; // postCursor 1
            }

            return eqValues;
        }

        /// <summary>
        /// Prepare to action transaction in selected channel
        /// </summary>
        void IM8000IsiOutChannel.BeginTransaction()
        {
            base.BeginTransaction();
        }

        /// <summary>
        /// Perform all waiting action in this channel.
        /// </summary>
        void IM8000IsiOutChannel.ExecuteTransaction()
        {
            base.ExecuteTransaction();
        }
    }
}
