using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Two point M8000 ISI channel
    /// </summary>
    public class TwoPointM8000IsiChannel : M8000IsiChannel
    {

        #region public methods

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="point1"> first point </param>
        /// <param name="point2"> second point </param>
        public TwoPointM8000IsiChannel(M8000IsiPoint point1, M8000IsiPoint point2)
        {
            // Must precede the slope calculation, because equal frequencies would make
            // CalculateSlope divide by zero.
            CheckFrequencies(point1.Frequency, point2.Frequency);

            double slope = CalculateSlope(point1.Frequency, point1.InsertionLoss, point2.Frequency, point2.InsertionLoss);
            // Accepted slopes lie between -6 and -1.5 dB/GHz inclusive, so loss always falls with
            // frequency.
            CheckSlope(slope);

            // The offset is the line extended back to 0 Hz: loss1 minus slope times freq1 in GHz.
            // Example: (2 GHz, -4 dB) and (6 GHz, -10 dB) give slope -1.5 and offset -4 + 3 = -1,
            // which is accepted.
            double offset = CalculateOffset(point1.Frequency, point1.InsertionLoss, point2.Frequency, point2.InsertionLoss);
            CheckOffset(offset);

            // The copies require the factory limits to be set but are not range-checked. Both
            // checks above run before any field is assigned.
            this.m_Point1 = M8000IsiPointFactory.Copy(point1);
            this.m_Point2 = M8000IsiPointFactory.Copy(point2);
        }
        #endregion public methods

        #region M8000IsiPoint overridden methods

        public override double GetFrequency(int index)
        {
            switch (index)
            {
                case 1:
                    return m_Point1.Frequency;
                case 2:
                    return m_Point2.Frequency;
                default:
                    throw new ArgumentException(IndexDescription);
            }
        }

        public override double GetInsertionLoss(int index)
        {
            switch (index)
            {
                case 1:
                    return m_Point1.InsertionLoss;
                case 2:
                    return m_Point2.InsertionLoss;
                default:
                    throw new ArgumentException(IndexDescription);
            }
        }

        public override M8000IsiModeE Mode
        {
            get { return M8000IsiModeE.PTWO; }
        }

        public override M8000IsiPoint[] GetIsiPoints()
        {
            // Order matters, because channel Equals compares points by index.
            return new[] { m_Point1, m_Point2 };
        }
        #endregion private methods

        #region M8000IsiChannel overridden methods
        /// <summary>
        /// Gets the maximum slope allowed for two point isi channel      
        /// </summary>
        protected override double MaxSlope
        {
            get { return -1.5; }
        }
        #endregion

        #region private fields
        /// <summary>
        /// The first point must be smaller in frequency, than the second point (point2)
        /// </summary>
        private M8000IsiPoint m_Point1;

        /// <summary>
        /// @see #m_Point1
        /// </summary>
        private M8000IsiPoint m_Point2;
        #endregion private fields

        #region private properties
        /// <summary>
        /// The minimum allowed offset of a channel
        /// </summary>
        protected double MinOffset
        {
            // The offset range is -2 to 0 dB inclusive, and CheckOffset enforces it.
            get { return -2; }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Makes sure that frequency of point1 is smaller than point 2
        /// </summary>
        private void CheckFrequencies(double freq1, double freq2)
        {
            if (freq1 >= freq2)
            {
                throw new ArgumentException("The first frequency must be smaller than the second frequency.");
            }
        }

        /// <summary>
        /// Calculates the offset for this channel
        /// </summary>
        private double CalculateOffset(double freq1, double iLoss1, double freq2, double iLoss2)
        {
            double slope = CalculateSlope(freq1, iLoss1, freq2, iLoss2);
            // Example: slope -1.5 at 5 GHz with -3 dB gives -3 + 7.5 = 4.5, which is above
            // MaxOffset and rejected.
            return iLoss1 - slope * freq1 / 1e9;
        }

        /// <summary>
        /// The maximum allowed offset to be set
        /// </summary>
        private double MaxOffset
        {
            get { return 0; }
        }

        /// <summary>
        /// Ensures that the offset is between max and min
        /// </summary>
        private void CheckOffset(double offset)
        {
            if (offset > MaxOffset || offset < MinOffset)
            {
                throw new ArgumentException(String.Format("The offset is {0} dB, but it must be between {1} and {2} dB.", offset.ToString("F2"), MinOffset.ToString("F2"), MaxOffset.ToString("F2")));
            }
        }
        #endregion
    }
}
