using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// M8041A data out channel.
    /// </summary>
    public class M8041ADataOutChannel : VFAgM8000Channel, IM8000SignalState, IM8000DataOutChannel, IM8000DeEmphasis, IM8000DeEmphasisPresets, IM8000IsiOutChannel,
        IM8000AdjustableTransitionTime, IM8000SRjOutChannel, IM8000RSscJitterOutChannel, IM8000JitterOutChannel, IM8000AmplifierOutChannel, IM8000AmplitudeRangeChannel,
        IM8000F2JitterOutChannel, IM8000DelayChannel, IM8000ErrorInsertion, IM8000InterferenceSource, IM8000JitterSweep
    {
        /// <summary>
        /// Creates a M8041ADataOutChannel instance.
        /// </summary>
        /// <param name="module">Ref to module.</param>
        /// <param name="identifier">"1" "2" "3" "4"</param>
        public M8041ADataOutChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            // One SCPI channel object serves every interface property below, so the de-emphasis,
            // ISI, jitter and other settings all go through the same connection and transaction
            // state.
            m_ScpiChannel = new M8041AScpiChannel(System, identifier);
        }

        /// <summary>
        /// Connects to transport.
        /// </summary>
        public override void Connect()
        {
            // Clearing the flag makes the next de-emphasis call probe the amplifier revision
            // again, because a new connection may reach different hardware.
            base.Connect();

            m_AmplifierRevQueried = false;
        }

        /// <summary>
        /// Disconnects transport.
        /// </summary>
        public override void Disconnect()
        {
            // Cleared here too, so a cached revision never outlives its connection.
            base.Disconnect();

            m_AmplifierRevQueried = false;
        }

        /// <summary>
        /// Execute preset_all for the scpi channel.
        /// </summary>
        public override void Preset()
        {
            // Only clears the multi-register flag. The sign clamping in the old-revision setters
            // stays off until a register other than 0 is written again.
            m_MultipleRegistersInUse = false;
        }

        private bool m_AmplifierRevQueried = false;
        private bool m_AmplifierOldRev = false;

        /// <summary>
        /// Old revision means transition adjustment is unavailable. On these amplifiers the cursor
        /// registers hold only magnitudes, and the sign comes from a separate channel-wide sign
        /// list. The result is probed once and cached until Connect or Disconnect.
        /// </summary>
        private bool IsOutputAmplifierOldRev()
        {
            if (!m_AmplifierRevQueried)
            {
                if (!this.IsTransitionAdjustmentAvailable())
                    m_AmplifierOldRev = true;
                else
                    m_AmplifierOldRev = false;

                m_AmplifierRevQueried = true;
            }
            
            return m_AmplifierOldRev;
        }

        /// <summary>
        /// Provides access to scpi channel.
        /// </summary>
        private M8041AScpiChannel m_ScpiChannel;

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
        /// Gives access to M8041A data out channel isi settings.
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
        /// Gets the error insertion channel interface.
        /// </summary>
        public IErrorInsertionScpiChannel ErrorInsertionChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gets the interference source interface.
        /// </summary>
        public IInterferenceSourceScpiChannel InterferenceSourceChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Gets the jitter sweep channel to use.
        /// </summary>
        public IJitterSweepScpiChannel JitterSweepChannel { get { return m_ScpiChannel; } }

        /// <summary>
        /// Explicit auto-properties keep the ISI probe state on this instance, reachable only
        /// through IM8000IsiOutChannel.
        /// </summary>
        bool IM8000IsiOutChannel.IsiAvailabilityQueried { get; set; }

        bool IM8000IsiOutChannel.IsiAvailable { get; set; }

        /// <summary>
        /// The sign list has 7 slots in register order: 0 pre2, 1 pre1, 2 post1, 3..6 post2..post5.
        /// When disconnected, this fixed default is returned: pre cursors POS, post cursors NEG.
        /// </summary>
        private string[] GetDeEmphasisCursorSignList()
        {
            string[] signsList;
            signsList = "POS,POS,NEG,NEG,NEG,NEG,NEG".Split(',');

            if (Connected)
            {
                signsList = m_ScpiChannel.DeEmphasisSignList.Get();
            }

            return signsList;
        }

        /// <summary>
        /// Pre-cursor n maps to slot 2 - n (pre1 is 1, pre2 is 0). Post-cursor n maps to slot n + 1
        /// (post1 is 2, post5 is 6). A cursor outside those ranges indexes past the array and
        /// throws.
        /// </summary>
        private string[] CreateDeEmphasisCursorSignList(int cursor, bool isPreCursor, M8000DeEmphasisSignE sign)
        {
            string[] signsList;
            signsList = GetDeEmphasisCursorSignList();

            if (isPreCursor)
            {
                if (sign == M8000DeEmphasisSignE.pos)
                    signsList[2 - cursor] = "POS";
                else
                    signsList[2 - cursor] = "NEG";
            }
            else
            {
                if (sign == M8000DeEmphasisSignE.pos)
                    signsList[cursor + 1] = "POS";
                else
                    signsList[cursor + 1] = "NEG";
            }

            return signsList;
        }

        public double GetDeEmphasisPreCursor(int preCursor)
        {
            double value = 0;
            // The register holds a magnitude here, so the sign is taken from the sign list.
            // Example: register 3.5 with slot 1 NEG gives -3.5 for pre1.
            if (IsOutputAmplifierOldRev())
            {
                value = Math.Abs(this.GetPreCursor(preCursor).Get());
                string[] signsList;
                signsList = GetDeEmphasisCursorSignList();
                int cursorIndex = 2 - preCursor;
                // Both spellings are checked because the sign text is matched by case.
                if (signsList[cursorIndex].Contains("NEG") ||
                     signsList[cursorIndex].Contains("neg"))
                    value *= -1;
            }
            else
            {
                value = this.GetPreCursor(preCursor).Get();
            }

            return value;
        }

        public void SetDeEmphasisPreCursor(int preCursor, double value)
        {
            if (IsOutputAmplifierOldRev())
            {
                // special case for older modules
                // the sign list cannot be updated on the "active" preset register.
                // E.g.: if pre=-dB you cannot set postNeg=true.
                // So need to have all 0's or in some rare instances letting it change accept.

                // If a non-zero value has an opposite sign, then must be 0.
                // Let the value through and assume 0 and only change the sign

                // Set values from different registers.
                if(m_MultipleRegistersInUse)
                {
                    string[] signsList;
                    signsList = GetDeEmphasisCursorSignList();
                    int cursorIndex = 2 - preCursor;
                    if (signsList[cursorIndex].Contains("NEG") ||
                         signsList[cursorIndex].Contains("neg"))
                        value = 0;
                }

                // A zero value counts as POS for a pre-cursor.
                M8000DeEmphasisSignE sign = value < 0 ? M8000DeEmphasisSignE.neg : M8000DeEmphasisSignE.pos;
                var localSignList = CreateDeEmphasisCursorSignList(preCursor, true, sign);

                // The sign list and the magnitude are sent in one transaction, so the instrument
                // never sees a new sign paired with the old magnitude.
                m_ScpiChannel.BeginTransaction();
                m_ScpiChannel.DeEmphasisSignList.Set(localSignList);
                this.GetPreCursor(preCursor).Set(Math.Abs(value));
                m_ScpiChannel.ExecuteTransaction();              
            }
            else
            {
                this.GetPreCursor(preCursor).Set(value);
            }
        }

        public void SetDeEmphasisPreCursorSign(int preCursor, M8000DeEmphasisSignE sign)
        {
            // Only pre1 and pre2 exist; slot 2 - n would go negative for n = 3.
            if (preCursor < 1 || preCursor > 2)
            {
                throw new Exception("SetDeEmphasisPreCursorSign, pretCurser " + preCursor + " out of range. Valid range is 1 - 2.");
            }

            var localSignList = CreateDeEmphasisCursorSignList(preCursor, true, sign);
            m_ScpiChannel.DeEmphasisSignList.Set(localSignList);
        }

        public double GetDeEmphasisPostCursor(int postCursor)
        {
            if (IsOutputAmplifierOldRev())
            {
                double value = Math.Abs(this.GetPostCursor(postCursor).Get());
                string[] signsList;
                signsList = GetDeEmphasisCursorSignList();
                int cursorIndex = postCursor + 1;
                if (signsList[cursorIndex].Contains("NEG") ||
                     signsList[cursorIndex].Contains("neg"))
                    value *= -1;

                return value;
            }
            else
            {
                return this.GetPostCursor(postCursor).Get();
            }
        }

        public void SetDeEmphasisPostCursor(int postCursor, double value)
        {
            if (IsOutputAmplifierOldRev())
            {
                // special case for older modules
                // the sign list cannot be updated on the "active" preset register.
                // E.g.: if pre=-dB you cannot set postNeg=true.
                // So need to have all 0's or in some rare instances letting it change accept.

                // Set values from different registers.
                if (m_MultipleRegistersInUse)
                {
                    string[] signsList;
                    signsList = GetDeEmphasisCursorSignList();
                    int cursorIndex = postCursor + 1;
                    if (signsList[cursorIndex].Contains("POS") ||
                         signsList[cursorIndex].Contains("pos"))
                        value = 0;
                }

                // A zero value counts as NEG for a post-cursor, which matches the default sign
                // list.
                M8000DeEmphasisSignE sign = value > 0 ? M8000DeEmphasisSignE.pos : M8000DeEmphasisSignE.neg;
                var localSignList = CreateDeEmphasisCursorSignList(postCursor, false, sign);

                m_ScpiChannel.BeginTransaction();
                m_ScpiChannel.DeEmphasisSignList.Set(localSignList);
                this.GetPostCursor(postCursor).Set(Math.Abs(value));
                m_ScpiChannel.ExecuteTransaction();
            }
            else
            {
                this.GetPostCursor(postCursor).Set(value);
            }
        }

        private void SetDeEmphasisPostCursorSign(int postCursor, M8000DeEmphasisSignE sign)
        {
            // Slots 2..6 hold post1..post5, so n = 6 would index past the 7-entry list.
            if (postCursor < 1 || postCursor > 5)
            {
                throw new Exception("SetDeEmphasisPostCursorSign, postCurser of " + postCursor + "out of range. Valid range is 1 - 5.");
            }

            var localSignList = CreateDeEmphasisCursorSignList(postCursor, false, sign);
            m_ScpiChannel.DeEmphasisSignList.Set(localSignList);
        }

        /// <summary>
        /// Sets cursors val on all 10 registers at one shot.
        /// </summary>
        /// <param name="pre1">preCurser1 value for 10 registers</param>
        /// <param name="post1">postCurser1 value for 10 registers</param>
        public void SetDeEmphasisCursorsOnAllPresetRegisters(double[] pre1, double[] post1)
        {
            // Writes registers 0..9 only, so both arrays need at least 10 entries. Writing
            // register 1 onward turns on the multi-register clamping for later calls.
            for (int i = 0; i < 10; i++)
            {
                SetDeEmphasisCursors(i, pre1[i], post1[i]);
            }
        }

        private bool m_MultipleRegistersInUse = false;

        public void SetDeEmphasisCursors(int registerNumber, double pre1, double post1, double pre2 = 0, double post2 = 0, double post3 = 0, double post4 = 0, double post5 = 0)
        {
            // The flag is never cleared here; only Preset resets it.
            if (registerNumber != 0)
                m_MultipleRegistersInUse = true;

            if (IsOutputAmplifierOldRev())
            {
                // Special case you can't go positive/negative all at once.
                // If a non-zero value has an opposite sign, then must be 0.
                if (m_MultipleRegistersInUse)
                {
                    // set from different registers.
                    string[] signsList;
                    signsList = GetDeEmphasisCursorSignList();
                    // The pre1 and post1 slots are checked against the signs left by earlier
                    // writes. A conflicting value is replaced by 0 instead of flipping the sign.
                    if (signsList[1].Contains("NEG") ||
                         signsList[1].Contains("neg"))
                        pre1 = 0;

                    if (signsList[2].Contains("POS") ||
                        signsList[2].Contains("pos"))
                        post1 = 0;
                }

                // The order is pre2, pre1, post1, post2..post5, the same as the sign-list slots.
                // Signs are dropped here, and only pre1 and post1 get their sign slots updated
                // below, so the signs of pre2 and post2..post5 keep whatever the list already
                // held.
                double[] deEmphasisPresetRegisterValues = {Math.Abs(pre2), Math.Abs(pre1), Math.Abs(post1),
                    Math.Abs(post2), Math.Abs(post3), Math.Abs(post4), Math.Abs(post5) };

                m_ScpiChannel.DeEmphasisPresetRegister.Set(registerNumber, deEmphasisPresetRegisterValues);

                // Update the sign list so it is correct based on what is in the register
                if (pre1 < 0)
                    SetDeEmphasisPreCursorSign(1, M8000DeEmphasisSignE.neg);
                else
                    SetDeEmphasisPreCursorSign(1, M8000DeEmphasisSignE.pos);

                // Unlike SetDeEmphasisPostCursor, a zero post1 here is marked POS.
                if (post1 < 0)
                    SetDeEmphasisPostCursorSign(1, M8000DeEmphasisSignE.neg);
                else
                    SetDeEmphasisPostCursorSign(1, M8000DeEmphasisSignE.pos);
            }
            else
            {
                double[] deEmphasisPresetRegisterValues = { pre2, pre1, post1, post2, post3, post4, post5 };
                m_ScpiChannel.DeEmphasisPresetRegister.Set(registerNumber, deEmphasisPresetRegisterValues);
            }
        }

        /// <summary>
        /// Gets EQ values from all registers.
        /// </summary>
        public double[,] GetEqValuesFromRegisters()
        {
            // 31 registers by 2 columns: column 0 is pre1 and column 1 is post1. When
            // disconnected, the array is returned with all zeros.
            double[,] eqValues = new double[31, 2];
            if (!Connected)
                return eqValues;

            for (int i = 0; i < 31; i++)
            {
                double[] oneRegisterValues = new double[0];

                oneRegisterValues = m_ScpiChannel.DeEmphasisPresetRegister.Get(i);

                // The one channel-wide sign list is applied to every register, so all 31 rows get
                // the same signs. Each register needs at least as many values as the list has
                // slots.
                if (IsOutputAmplifierOldRev())
                {
                    // For old amplifier rev or amplifier not connected.
                    // These values are always positive, assume to be negative based on re-emphasis flags
                    string[] signsList;
                    signsList = GetDeEmphasisCursorSignList();
                    for (int j = 0; j < signsList.Length; j++)
                    {
                        if (signsList[j].Contains("NEG") ||
                            signsList[j].Contains("neg"))
                            oneRegisterValues[j] = -oneRegisterValues[j];
                    }
                }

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
            // Exposes the base transaction through the ISI interface, so ISI callers can batch
            // their commands.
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
