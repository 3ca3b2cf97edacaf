using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// This channel defines a ISI channel with only one point. The other one consists of (0GHz, 0dB). Note that the frequency must be greater than 0GHz.
    /// </summary>
    public class OnePointM8000IsiChannel : M8000IsiChannel
    {
        #region public methods
        /// <summary>
        /// Default constructor of channel with only one point
        /// </summary>
        /// <param name="point"> only point of this channel </param>
        public OnePointM8000IsiChannel(M8000IsiPoint point)
        {
            // slope from (0,0) to point
            double slope = CalculateSlope(0, 0, point.Frequency, point.InsertionLoss);
            // The slope runs from the origin to the point. Example: (10 GHz, -5 dB) gives -0.5,
            // which lies inside -6 to -0.01. A loss of 0 dB gives a slope of 0, which is rejected.
            CheckSlope(slope);

            // The slope check runs first, but Copy still throws InvalidOperationException if the
            // factory limits are not yet set.
            m_Point = M8000IsiPointFactory.Copy(point);
        }
        #endregion public methods

        #region M8000IsiPoint overridden methods

        public override double GetFrequency(int index)
        {
            switch (index)
            {
                case 1:
                    // Index 1 is the implicit origin, so point 1 always reads as 0 Hz and 0 dB.
                    return 0;
                case 2:
                    return m_Point.Frequency;
                default:
                    throw new ArgumentException(IndexDescription);
            }
        }

        public override double GetInsertionLoss(int index)
        {
            switch (index)
            {
                case 1:
                    return 0;
                case 2:
                    return m_Point.InsertionLoss;
                default:
                    throw new ArgumentException(IndexDescription);
            }
        }

        public override M8000IsiModeE Mode
        {
            get { return M8000IsiModeE.PONE; }
        }

        public override M8000IsiPoint[] GetIsiPoints()
        {
            // Only the stored point is returned, not the origin, so Equals and GetHashCode compare
            // this single point.
            return new[] { m_Point };
        }
        #endregion private methods

        #region M8000IsiChannel overridden methods
        /// <summary>
        /// Gets maximum slope for channel with one point
        /// </summary>
        protected override double MaxSlope
        {
            get { return -0.01; }
        }
        #endregion

        #region private fields
        private M8000IsiPoint m_Point = null;
        #endregion private fields
    }
}
