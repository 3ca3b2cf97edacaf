/*
 * Presents one M8062A data input channel. It hands its M8062AScpiChannel to the M8000DataInChannel
 * base through the ScpiChannel override, and to the comparator and equalization capabilities
 * through narrower accessors. Input equalization presets are the names of MuxInputEqualizationE
 * values; setting one parses the name back and sends the enum's integer value. Below the minimum
 * equalization data rate the setter does nothing and the list holds just an empty string. Turning
 * CDR on or off is expressed as a choice of clock source.
 */
using System.Collections.Generic;
using System.Linq;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8062ADataInChannel : M8000DataInChannel, IM8000Cdr, IM8000CdrOptimizable, IM8000InputEqualizationPresets, IM8000InputEqualization, IM8000Comparator, IM8000ComparatorSensitivity
    {
        private M8062AScpiChannel m_ScpiChannel;
        protected override IDataInScpiChannel ScpiChannel => m_ScpiChannel;

        public IInputEqualizationPresetsScpiChannel InputEqualizationChannel => m_ScpiChannel;
        public IComparatorScpiChannel ComparatorChannel => m_ScpiChannel;
        public IComparatorSensitivityScpiChannel ComparatorSensitivityChannel => m_ScpiChannel;


        /// <summary>
        /// Threshold shared by the setter and the list: a rate of 16e9 is below 20e9, so
        /// SetInputEqualization returns without writing and the list is one empty string.
        /// </summary>
        private static readonly double m_MinimumEqualizationDataRate = 20e9; 

        public M8062ADataInChannel(M8000Module module, string identifier) : base(module, identifier)
        {
            m_ScpiChannel = new M8062AScpiChannel(System, identifier);
        }


        #region IM8000InputEqualization Implementation

        public void SetInputEqualization(string preset, double dataRate)
        {
            if (dataRate < m_MinimumEqualizationDataRate)
            { 
                //Low data rates are not supported check M8100 Programmers guide
                return;
            }
            else
            {
                // The preset string must name a MuxInputEqualizationE member; its numeric value is
                // what SetInputEqualizationPreset receives.
                MuxInputEqualizationE mode = VFUtilities.ParseEnum<MuxInputEqualizationE>(preset);
                this.SetInputEqualizationPreset((int)mode);
            }
        }

        public int GetNumberOfInputEqualizationPresets()
        {
            return 3;
        }

        public List<string> GetAvailableInputEqualizationPresets()
        {
            // Uses the data rate currently reported by the system's clock generator channel.
            double dataRate = System.GetClkGenChannel().GetDataRate();

            return GetAvailableInputEqualizationPresets(dataRate);
        }

        public List<string> GetAvailableInputEqualizationPresets(double dataRate)
        {
            // Returns a one-element list holding an empty string rather than an empty list.
            if (dataRate < m_MinimumEqualizationDataRate)
            {
                //Low data rates are not supported check M8100 Programmers guide 
                return new List<string>() { "" };
            }
            return (from x in GetAvailableMuxInputEqualizationPresets()
                    select x.ToString()).ToList();
        }
        #endregion

        private List<MuxInputEqualizationE> GetAvailableMuxInputEqualizationPresets()
        {
            List<MuxInputEqualizationE> list = new List<MuxInputEqualizationE>();
            int numberOfPresets = GetNumberOfInputEqualizationPresets();

            for (int i = 0; i <= numberOfPresets; i++)
            {
                list.Add((MuxInputEqualizationE)i);
            }
            return list;
        }

        #region IM8000Cdr Implementation

        /// <summary>
        /// Enabling selects the CDR clock source; disabling always selects SYS, not whatever source
        /// was set before.
        /// </summary>
        public void SetInputCdrState(bool enable)
        {
            if (enable)
            {
                m_ScpiChannel.ClockSource.Set(M8000ClockTypeE.CDR);
            }
            else
            {
                M8000ClockTypeE clockType = M8000ClockTypeE.SYS;
                m_ScpiChannel.ClockSource.Set(clockType);
            }
        }

        #endregion

        #region IM8000CdrOptimizable Implementation

        public void OptimizeCdr()
        {
            m_ScpiChannel.OptimizeCdr.Invoke();
        }

        #endregion
    }
}
