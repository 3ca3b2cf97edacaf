/*
 * Wraps one M8046A data input as a channel that exposes many capability interfaces, all backed by
 * a single M8046A SCPI channel created in the constructor. Each interface getter returns that same
 * object typed as a different interface, and the setters forward values to its parameters.
 * Equalization accepts whole numbers only, and its presets are generated from the parameter's
 * range. Turning CDR on or off is done through the clock source. Calls made through ITransaction
 * are passed on to the inherited methods.
 */
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8046ADataInChannel : M8000DataInChannel, 
                                       IM8000Comparator, 
                                       IM8000Cdr, 
                                       IM8000CdrCustomizable,
                                       IM8000InputEqualizationInteger, 
                                       IM8000InputEqualization,
                                       IM8000ComparatorSensitivity, 
                                       IM8000Pam4InChannel,
                                       IM8000Pam4Channel, ITransaction, IM8000ClkAnaChannel
    {
        /// <summary>
        /// The single SCPI object behind every interface view below; it is assigned once, in the
        /// constructor.
        /// </summary>
        private M8046AScpiChannel m_ScpiChannel;
        
        /// <summary>
        /// Serves the base class's SCPI access with the same object.
        /// </summary>
        protected override IDataInScpiChannel ScpiChannel
        {
            get { return m_ScpiChannel;}
        }
        // -------------------------------------------------------------------        
        public IComparatorScpiChannel ComparatorChannel
        {
            get { return m_ScpiChannel; }
        }

        // -------------------------------------------------------------------        
        public IComparatorSensitivityScpiChannel ComparatorSensitivityChannel
        {
            get { return m_ScpiChannel; }
        }
        
        // -------------------------------------------------------------------        
        public IInputEqualizationIntegerScpiChannel InputEqualizationChannel
        {
            get { return m_ScpiChannel; }
        }
        
        // -------------------------------------------------------------------        
        public ICdrCustomizableScpiChannel CdrCustomizableScpiChannel
        {
            get { return m_ScpiChannel; }
        }

        // -------------------------------------------------------------------        
        public IPam4InScpiChannel Pam4InChannel
        {
            get { return m_ScpiChannel; }
        }
        
        // -------------------------------------------------------------------        
        public IPam4ScpiChannel Pam4Channel
        {
            get { return m_ScpiChannel; }
        }
        
        // -------------------------------------------------------------------
        public M8046ADataInChannel(M8000Module module,string identifier) : base(module, identifier)
        {
            // m_ScpiChannel stays null until this line, so any use of ScpiChannel while the base
            // constructor runs sees null.
            m_ScpiChannel = new M8046AScpiChannel(System, identifier);
        }

        // -------------------------------------------------------------------
        public void SetInputRange(double range)
        {
            m_ScpiChannel.InputRange.Set(range);
        }

        // -------------------------------------------------------------------
        public void SetInputCdrState(bool enable)
        {
            // CDR on sets the clock source to CDR; off sets it to the CLK source rather than
            // leaving the current source in place.
            if (enable)
            {
                m_ScpiChannel.ClockSource.Set(M8000ClockTypeE.CDR);
            }
            else
            {
                var clockSource = M8000ClockTypeE.CLK;
                m_ScpiChannel.ClockSource.Set(clockSource);
            }
        }

        // -------------------------------------------------------------------
        public bool GetInputCdrState()
        {
            // Any source other than CDR, including CLK, reads as disabled.
            if (m_ScpiChannel.ClockSource.Get() == M8000ClockTypeE.CDR)
            {
                return true;
            }
            return false;
        }

        // -------------------------------------------------------------------
        // Methods for configuring Clock and Data Recovery
        // -------------------------------------------------------------------

        public bool CanSetInputCdrSecondOrderPeaking => false;

        // -------------------------------------------------------------------
        public void SetInputCdrSecondOrderPeaking(double peaking)
        {
            // Always throws; CanSetInputCdrSecondOrderPeaking reports false, so a caller that
            // checks that flag first never gets here.
            throw new System.NotSupportedException();
        }
        
        // -------------------------------------------------------------------
        // Methods for configuring Equalization
        // -------------------------------------------------------------------
        public IInstrumentParameterWithRange<double> Equalization => m_ScpiChannel.InputEqualization;
        
        // -------------------------------------------------------------------
        public void SetInputEqualization(string preset,double dataRate)
        {
            // Only whole-number presets parse: "4" sets equalization to 4, while "4.5" or a named
            // preset throws NotSupportedException. dataRate plays no part.
            if (int.TryParse(preset, out int value))
            {
                Equalization.Set(value);
            }
            else
            {
                throw new System.NotSupportedException("M8046 only supports integers as Input Equalization. Equalization " + preset + " is not available.");
            }
        }
        
        // -------------------------------------------------------------------
        public List<string> GetAvailableInputEqualizationPresets()
        {
            List<string> presets = new List<string>();
            // The presets are every integer from the truncated minimum to the truncated maximum,
            // inclusive. A range of 0 to 5 gives the six strings "0" through "5", and a maximum
            // below the minimum yields an empty list.
            double min = Equalization.GetMin();
            double max = Equalization.GetMax();
            for(int i=(int)min;i<=(int)max;i++)
            {
                presets.Add(i.ToString());                
            }
            return presets;
        }

        // -------------------------------------------------------------------
        public List<string> GetAvailableInputEqualizationPresets(double dataRate)
        {
            // The data rate does not change the preset list on this channel.
            return GetAvailableInputEqualizationPresets();
        }

        // -------------------------------------------------------------------
        public int GetNumberOfInputEqualizationPresets()
        {
            // Builds the full list again just to count it, so the count follows the range the
            // parameter reports at call time.
            return GetAvailableInputEqualizationPresets().Count;
        }

        // -------------------------------------------------------------------
        // Special methods
        // -------------------------------------------------------------------
        public void SetFollowSystemClock(bool enable)
        {
            // Passes the flag straight to the SCPI parameter without checks.
            m_ScpiChannel.FollowSystemClock.Set(enable);
        }

        // -------------------------------------------------------------------
        public void SetSymbolRate(double symbolRate)
        {
            m_ScpiChannel.SymbolRate.Set(symbolRate);
        }

        // -------------------------------------------------------------------
        // Interface ITransaction
        // -------------------------------------------------------------------
        bool ITransaction.IsTransactionActive()
        {
            // These explicit interface members forward to the inherited public methods of the same
            // name. A simple-name call cannot bind to an explicit implementation, so there is no
            // recursion.
            return IsTransactionActive();
        }

        // -------------------------------------------------------------------
        void ITransaction.BeginTransaction()
        {
            BeginTransaction();
        }

        // -------------------------------------------------------------------
        void ITransaction.ExecuteTransaction()
        {
            ExecuteTransaction();
        }

        // -------------------------------------------------------------------
        void ITransaction.ClearTransaction()
        {
            ClearTransaction();
        }
    }
}
