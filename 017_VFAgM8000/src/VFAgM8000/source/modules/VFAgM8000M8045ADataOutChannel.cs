/*
 * Presents one M8045A data output channel through many M8000 capability interfaces, all backed by
 * a single M8045AScpiChannel built in the constructor. The accessor properties hand that object
 * out under narrower SCPI interfaces, and most capability members just forward to its parameters.
 * Writing precursor 1 or postcursor 1 first reads the other cursor's current value from the
 * instrument. It then converts the preshoot and de-emphasis pair to cursor coefficients and writes
 * them in one transaction. The matching clock output channel is found by rewriting this channel's
 * identifier and searching the system's clock output channels.
 */
using System;
using System.Linq;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8045ADataOutChannel : VFAgM8000Channel, IM8000SignalState, IM8000DataOutChannel, IM8000DeEmphasis, IM8000DeEmphasisLtssm, IDeEmphasisLtssmScpiChannel, IM8000JitterOutChannel, IM8000AmplifierOutChannel, IM8000F2JitterOutChannel, IM8000SRjOutChannel, IM8000DelayChannel, IM8000ErrorInsertion, IM8000RSscJitterOutChannel, IM8000Pam4OutChannel, IM8000Pam4Channel, ITransaction
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor; every accessor, cursor write and LTSSM lookup goes
        /// through this one instance.
        /// </summary>
        private M8045AScpiChannel m_ScpiChannel;

        #endregion

        #region ExtensionMethod Accessors

        /// <summary>
        /// Each accessor returns the same m_ScpiChannel object, typed only as the interface that
        /// the matching capability expects.
        /// </summary>
        public ISignalStateScpiChannel SignalStateScpiChannel => m_ScpiChannel;
        public IDeEmphasisScpiChannel DeEmphasisChannel => m_ScpiChannel;
        public IJitterScpiChannel JitterChannel => m_ScpiChannel;
        public IAmplifierScpiChannel AmplifierChannel => m_ScpiChannel;
        public IF2JitterScpiChannel F2JitterChannel => m_ScpiChannel;
        public ISRjScpiChannel SRjChannel => m_ScpiChannel;
        public IDelayScpiChannel DelayChannel => m_ScpiChannel;
        public IErrorInsertionScpiChannel ErrorInsertionChannel => m_ScpiChannel;
        public IInterferenceSourceScpiChannel InterferenceSourceChannel => m_ScpiChannel;
        public IRSscScpiChannel RSscChannel => m_ScpiChannel;
        public IPam4ScpiChannel Pam4Channel => m_ScpiChannel;
        public IPam4OutScpiChannel Pam4OutChannel => m_ScpiChannel;

        public bool CanSetF2JitterState => true;

        #endregion

        #region IM8000DeEmphasis Implementation

        /// <summary>
        /// Coefficients 0 to 3 map by index onto cursor magnitudes 0 to 3; the cursor setters below
        /// write only magnitudes 1 to 3.
        /// </summary>
        public IInstrumentParameter<bool> AutomaticMainCursor => m_ScpiChannel.DeEmphasisAutomaticMainCursor;
        public IInstrumentParameter<double> Coefficient0 => m_ScpiChannel.DeEmphasisCursorMagnitude0;
        public IInstrumentParameter<double> Coefficient1 => m_ScpiChannel.DeEmphasisCursorMagnitude1;
        public IInstrumentParameter<double> Coefficient2 => m_ScpiChannel.DeEmphasisCursorMagnitude2;
        public IInstrumentParameter<double> Coefficient3 => m_ScpiChannel.DeEmphasisCursorMagnitude3;

        #endregion


        #region IM8000AmplifierOutChannel Implementation

        /// <summary>
        /// Pure text replacement: an identifier containing "DataOut2" yields one containing
        /// "ClkOut2", and one without "DataOut" comes back unchanged.
        /// </summary>
        private string ClkOutChannelIdentifier => Identifier.Replace("DataOut", "ClkOut");
        /// <summary>
        /// Searched anew on every access; the first clock output channel whose identifier contains
        /// the rewritten one wins, and First throws InvalidOperationException when none does.
        /// </summary>
        public M8000ClkOutChannel ClkOutChannel => ((VFAgM8000)(object)m_Parent).GetAllChannels<M8000ClkOutChannel>().Where(channel => channel.Identifier.Contains(ClkOutChannelIdentifier)).First();

        #endregion

        public M8045ADataOutChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            m_ScpiChannel = new M8045AScpiChannel(System, identifier);
        }

        #region IM8000DeEmphasis Implementation

        public double GetDeEmphasisPreCursor(int preCursor)
        {
            return this.GetPreCursor(preCursor).Get();
        }
        /// <summary>
        /// Only precursor 1 is writable; other indices treat a value almost equal to 0 as a no-op
        /// and throw otherwise, e.g. (2, 0.0) returns and (2, 0.5) throws. SetDeEmphasisPostCursor
        /// follows the same rule.
        /// </summary>
        public void SetDeEmphasisPreCursor(int preCursor, double value)
        {
            if (preCursor != 1)
            {
                if (VFMath.AlmostEqual(value, 0d))
                {
                    return;
                }
                else
                {
                    throw new NotSupportedException(String.Format("Setting of precursor {0} is not supported.", preCursor));
                }
            }

            // The conversion needs both halves, so the current postcursor 1 value is read back and
            // paired with the new preshoot.
            double deEmphasis = m_ScpiChannel.DeEmphasisPostCursor1.Get();
            SetCoefficientsFromPreShootDeEmphasis(value, deEmphasis);
        }

        public double GetDeEmphasisPostCursor(int postCursor)
        {
            return this.GetPostCursor(postCursor).Get();
        }
        public void SetDeEmphasisPostCursor(int postCursor, double value)
        {
            if (postCursor != 1)
            {
                if (VFMath.AlmostEqual(value, 0d))
                {
                    return;
                }
                else
                {
                    throw new NotSupportedException(String.Format("Setting of postcursor {0} is not supported.", postCursor));
                }
            }
            
            double preShoot = m_ScpiChannel.DeEmphasisPreCursor1.Get();
            SetCoefficientsFromPreShootDeEmphasis(preShoot, value);
        }

        private void SetCoefficientsFromPreShootDeEmphasis(double preShoot, double deEmphasis)
        {
            CoefficientsFloat scpiCoefficients = EqualizationCoefficients.FromPreShootDeEmphasis(new PreShootDeEmphasis() { PreShoot = preShoot, DeEmphasis = deEmphasis }).ToCoefficientsFloat();

            // Queried before the transaction opens. With an automatic main cursor, magnitude 2 is
            // left to the instrument; magnitude 0 is never written here.
            bool isCursorManual = !m_ScpiChannel.DeEmphasisAutomaticMainCursor.Get();

            // Magnitudes 1, 2 when manual, and 3 are queued between BeginTransaction and
            // ExecuteTransaction and go out as one group.
            m_ScpiChannel.BeginTransaction();
            m_ScpiChannel.DeEmphasisCursorMagnitude1.Set(scpiCoefficients.PreCursor);
            if (isCursorManual)
            {
                m_ScpiChannel.DeEmphasisCursorMagnitude2.Set(scpiCoefficients.Cursor);
            }
            m_ScpiChannel.DeEmphasisCursorMagnitude3.Set(scpiCoefficients.PostCursor);
            m_ScpiChannel.ExecuteTransaction();
        }

        #endregion

        #region IM8000DeEmphasisLtssm Implementation

        public IInstrumentParameter<string> LtssmPresetsFileFor(M8040LtssmStandard ltssmStandard)
        {
            return m_ScpiChannel.LtssmPresetsFileFor(ltssmStandard);
        }

        public IInstrumentParameterWithRange<int> LtssmPreCursorFor(M8040LtssmStandard ltssmStandard)
        {
            return m_ScpiChannel.LtssmPreCursorFor(ltssmStandard);
        }

        public IInstrumentParameterWithRange<int> LtssmPostCursorFor(M8040LtssmStandard ltssmStandard)
        {
            return m_ScpiChannel.LtssmPostCursorFor(ltssmStandard);
        }

        #endregion


        /// <summary>
        /// The ITransaction members are explicit and reach the VFAgM8000Channel base, not the
        /// m_ScpiChannel transaction used for the cursor writes.
        /// </summary>
        bool ITransaction.IsTransactionActive()
        {
            return base.IsTransactionActive();
        }

        void ITransaction.BeginTransaction()
        {
            base.BeginTransaction();
        }

        void ITransaction.ExecuteTransaction()
        {
            base.ExecuteTransaction();
        }

        void ITransaction.ClearTransaction()
        {
            base.ClearTransaction();
        }
    }
}
