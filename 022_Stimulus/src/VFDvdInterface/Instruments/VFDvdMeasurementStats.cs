using System;
using System.Collections;
using Keysight.DigitalTestApps.Framework.Remote;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Colects and represents a particular group of test results.
    /// </summary>
    public class VFMeasurementStats
    {
        private double m_Sum;
        /// <summary>
        /// Starting Min at MaxValue and Max at MinValue lets the first accumulated value replace
        /// both.
        /// </summary>
        private double m_Min = System.Double.MaxValue;
        private double m_Max = System.Double.MinValue;
        private int m_Count;
        private int m_TestID;
        private MeasurementResult m_MeasurementResult = null;
        public double Max { get { return m_Max; } }
        public double Min { get { return m_Min; } }
        /// <summary>
        /// Count is at least 1, because the constructor always accumulates its first result, so
        /// Mean never divides by zero.
        /// </summary>
        public double Mean { get { return m_Sum / m_Count; } }
        public double Count { get { return m_Count; } }
        public string TestID { get { return m_TestID.ToString(); } }
        /// <summary>
        /// The parameter name comes only from the result given to the constructor.
        /// </summary>
        public string Parameter { get { return m_MeasurementResult.ParameterName; } }

        public VFMeasurementStats(int testID, MeasurementResult mr)
        {
            m_TestID = testID;
            m_MeasurementResult = mr;
            // The first result is counted here, so AddResult passes it only to the constructor.
            this.AccumulateResult(mr);
        }

        public void AccumulateResult(MeasurementResult mr)
        {
            m_Sum += mr.ActualValue;
            if (mr.ActualValue > m_Max)
            {
                m_Max = mr.ActualValue;
            }
            if (mr.ActualValue < m_Min)
            {
                m_Min = mr.ActualValue;
            }

            m_Count++;
        }
    }

    /// <summary>
    /// Keeps track of statistics for a DVD test.  Statistics are collected for each TestID
    /// in a hashtable.
    /// </summary>
    public class VFMeasurementStatSummary
    {
        private Hashtable m_StatSummary = new Hashtable();

        public VFMeasurementStatSummary()
        {
            
        }

        /// <summary>
        /// Resets the hashtable that contatins all accumulataed test results.
        /// </summary>
        public void ClearStats()
        {
            m_StatSummary.Clear();
        }

        /// <summary>
        /// Accumulate results by TestID.
        /// </summary>
        /// <param name="TestID">Category identifyer</param>
        /// <param name="mr">Result of a single measurement.</param>
        public void AddResult(int TestID, MeasurementResult mr)
        {
            // The Hashtable indexer returns null for a missing key instead of throwing.
            if (m_StatSummary[TestID] == null)
            {
                VFMeasurementStats stats = new VFMeasurementStats(TestID, mr);
                m_StatSummary.Add(TestID, stats);
            }
            else
            {
                ((VFMeasurementStats)m_StatSummary[TestID]).AccumulateResult(mr);
            }
        }

        /// <summary>
        /// Retruns all accumulataed test results as an ArrayList.
        /// </summary>
        public ArrayList ResultsAsArrayList
        {
            get
            {
                ArrayList results = new ArrayList();
                // Hashtable gives no fixed order, so the list order is unspecified.
                results.AddRange(m_StatSummary.Values);
                return results;
            }
        }
    }
}
