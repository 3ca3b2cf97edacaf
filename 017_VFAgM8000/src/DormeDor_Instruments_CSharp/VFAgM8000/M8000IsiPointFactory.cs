using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Factory to create an M8000 ISI Point. It is checked, whether the constraints are fulfilled.
    /// </summary>
    public static class M8000IsiPointFactory
    {
        /// <summary>
        /// An explicit static constructor stops the type being marked beforefieldinit, so static
        /// initialization runs at first access rather than at a time chosen by the runtime.
        /// </summary>
        static M8000IsiPointFactory() {} // explicit constructor -> Fix for BeforeFieldInitException
        #region private fields
        /// <summary>
        /// Minimum ISI Point frequency
        /// </summary>
        private static double m_MinFrequency;
        /// <summary>
        /// Maximum ISI Point frequency
        /// </summary>
        private static double m_MaxFrequency;
        /// <summary>
        /// Minimum insertion loss of ISI Point
        /// </summary>
        private static double m_MinInsertionLoss;
        /// <summary>
        /// Maximum insertion loss of ISI Point
        /// </summary>
        private static double m_MaxInsertionLoss;
        /// <summary>
        /// True if frequency limits have been set
        /// </summary>
        private static bool m_FrequencyLimitsSet;
        /// <summary>
        /// True if insertion loss limits have been set
        /// </summary>
        private static bool m_LossLimitsSet;
        #endregion private fields

        #region public properties
        /// <summary>
        /// Gets the maximum insertion loss value
        /// </summary>
        public static Double MaxInsertionLoss { get { return m_MaxInsertionLoss; } }
        #endregion public properties

        #region public methods
        /// <summary>
        /// Creates a M8000 ISI Point with given frequency and insertion loss
        /// </summary>
        /// <param name="frequency"> of the point </param>
        /// <param name="insertionLoss"> of the point </param>
        /// <returns> isi point </returns>
        public static M8000IsiPoint Create(double frequency, double insertionLoss)
        {
            // The limits check comes first, so an unconfigured factory throws
            // InvalidOperationException instead of validating against unset zero limits.
            CheckLimitsSet();
            // Both bounds are inclusive and in Hz.
            CheckFrequency(frequency);
            CheckInsertionLoss(insertionLoss);
            return new M8000IsiPoint(frequency, insertionLoss);
        }

        /// <summary>
        /// Copies given ISI point and creates a new one
        /// </summary>
        /// <param name="originalPoint"> to copy </param>
        /// <returns> isi point </returns> 
        public static M8000IsiPoint Copy(M8000IsiPoint originalPoint)
        {
            // Only checks that limits are set; the copied values are not checked against them. A
            // null originalPoint throws.
            CheckLimitsSet();
            return new M8000IsiPoint(originalPoint.Frequency, originalPoint.InsertionLoss);
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Sets the frequency limits.
        /// </summary>
        /// <param name="minFreq"> frequency </param>
        /// <param name="maxFreq"> frequency </param>
        internal static void SetFrequencyLimits(double minFreq, double maxFreq)
        {
            // The limits are static and shared by every caller in the process, and min is not
            // checked against max.
            m_MinFrequency = minFreq;
            m_MaxFrequency = maxFreq;
            m_FrequencyLimitsSet = true;
        }

        /// <summary>
        /// Sets the insertion loss limits.
        /// </summary>
        /// <param name="minLoss"> insertion loss </param>
        /// <param name="maxLoss"> insertion loss </param>
        internal static void SetInsertionLossLimits(double minLoss, double maxLoss)
        {
            m_MinInsertionLoss = minLoss;
            m_MaxInsertionLoss = maxLoss;
            m_LossLimitsSet = true;
        }

        /// <summary>
        /// Resets the limits to be set again
        /// </summary>
        internal static void Reset()
        {
            // Only the flags are cleared, and the old values stay. Create and Copy throw until
            // both setters have run again.
            m_FrequencyLimitsSet = false;
            m_LossLimitsSet = false;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Checks whether all limits are set
        /// </summary>
        private static void CheckLimitsSet()
        {
            // Both SetFrequencyLimits and SetInsertionLossLimits must have been called; either one
            // alone is not enough.
            if (!m_FrequencyLimitsSet || !m_LossLimitsSet)
            {
                throw new InvalidOperationException("The frequency / insertion loss limits have not been set. Please check execution order");
            }
        }

        /// <summary>
        /// Checks the frequency of the isi point
        /// </summary>
        /// <param name="frequency"> of the isi point </param>
        private static void CheckFrequency(double frequency)
        {
            if (frequency < m_MinFrequency ||
                frequency > m_MaxFrequency)
            {
                throw new ArgumentException(String.Format("The frequency must be between {0} and {1} GHz.", m_MinFrequency / 1e9, m_MaxFrequency / 1e9));
            }
        }

        /// <summary>
        /// Checks the insertion loss of the isi point
        /// </summary>
        /// <param name="insertionLoss"> of theisi point </param>
        private static void CheckInsertionLoss(double insertionLoss)
        {
            if (insertionLoss < m_MinInsertionLoss ||
                insertionLoss > m_MaxInsertionLoss)
            {
                throw new ArgumentException(String.Format("The insertion loss must be between {0} and {1} dB.", m_MinInsertionLoss, m_MaxInsertionLoss));
            }
        }
        #endregion
    }
}
