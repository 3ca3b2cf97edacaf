using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Abstract class representing a M8000 ISI Channel used to apply inter symbol interference
    /// Concrete classes: @see #OnePointM8000IsiChannel, @see #TwoPointM8000IsiChannel
    /// </summary>
    public abstract class M8000IsiChannel
    {
        #region constants
        protected const string IndexDescription = "Index must be 1 or 2";
        /// <summary>
        /// Both points are written as frequency in GHz, a colon and insertion loss in dB, separated
        /// by a comma. Only the loss may carry a minus sign, so a negative frequency never matches.
        /// </summary>
        private const string FormatRegEx = @"\d+(.\d+)?GHz:-?\d+(.\d+)?dB,\d+(.\d+)?GHz:-?\d+(.\d+)?dB";
        #endregion

        #region public methods

        /// <summary>
        /// Gets frequency of point 1 or 2 in ISI channel mode
        /// </summary>
        /// <param name="index"> (1 or 2) of ISI channel point </param>
        /// <returns> frequency of point </returns>
        public abstract double GetFrequency(int index);

        /// <summary>
        /// Gets the insertion loss of the point 1 or 2 in ISI channel mode
        /// </summary>
        /// <param name="index"> (1 or 2) of ISI channel point </param>
        /// <returns> insertion loss of point </returns>
        public abstract double GetInsertionLoss(int index);

        /// <summary>
        /// Parses a string into an ISI channel. The string must have a valid format, parse returns null if not (e.g. "3.3GHz:-1dB,5GHz:-0.63dB")
        /// </summary>
        /// <param name="channelString"> to parse </param>
        /// <returns> constructed ISI channel </returns>
        public static M8000IsiChannel Parse(String channelString)
        {
            // Spaces are removed only for this match, so "3.3 GHz: -1 dB" is accepted as well. A
            // null string throws here instead of returning null.
            if (!Regex.IsMatch(channelString.Replace(" ", ""), FormatRegEx))
            {
                return null;
            }

            // filter non numeric chars
            String filter = "[a-zA-z ]";
            // Removing letters and spaces leaves e.g. "3.3:-1,5:-0.63", so each pair splits into
            // frequency and loss. Frequencies are then scaled from GHz to Hz (3.3 becomes 3.3e9),
            // while losses stay in dB.
            string[] points = Regex.Replace(channelString, filter, "").Split(',');

            // first point
            double freq1 = Double.Parse(points[0].Split(':')[0], CultureInfo.InvariantCulture) * 1e9;
            double iloss1 = Double.Parse(points[0].Split(':')[1], CultureInfo.InvariantCulture);

            // second point
            double freq2 = Double.Parse(points[1].Split(':')[0], CultureInfo.InvariantCulture) * 1e9;
            double iloss2 = Double.Parse(points[1].Split(':')[1], CultureInfo.InvariantCulture);

            // Out-of-range points make the channel constructors throw ArgumentException, so null
            // is returned only for a format mismatch. A first point of exactly 0 GHz and 0 dB
            // yields a one-point channel.
            return Build(freq1, iloss1, freq2, iloss2);
        }

        /// <summary>
        /// @see #M8000IsiPoint
        /// </summary>
        /// <returns> string representation of ISI channel </returns>
        public override string ToString()
        {
            // Invariant culture and GHz units keep this output readable by Parse. A one-point
            // channel prints its first point as "0 GHz: 0 dB", which Parse turns back into a
            // one-point channel.
            return String.Format(CultureInfo.InvariantCulture, "{0} GHz: {1} dB, {2} GHz: {3} dB", GetFrequency(1) / 1e9, GetInsertionLoss(1), GetFrequency(2) / 1e9, GetInsertionLoss(2));
        }
        #endregion

        #region DotNet overridden methods

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            M8000IsiChannel otherChannel = obj as M8000IsiChannel;
            // For the two channel kinds here, equal Mode means equal point counts, so indexing
            // otherPoints with points.Length stays in range.
            if (otherChannel != null && Mode == otherChannel.Mode)
            {
                M8000IsiPoint[] points = GetIsiPoints();
                M8000IsiPoint[] otherPoints = otherChannel.GetIsiPoints();
                for (int i = 0; i < points.Length; i++)
                {
                    if (!points[i].Equals(otherPoints[i]))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// XOR over the same points that Equals compares keeps equal channels at equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;

            foreach (M8000IsiPoint point in GetIsiPoints())
            {
                hash ^= point.GetHashCode();
            }

            return hash;
        }
        #endregion

        #region abstract members
        /// <summary>
        /// Gets the ISI mode - defined by number of points. The samples per bit depends on the number of points.
        /// </summary>
        public abstract M8000IsiModeE Mode
        {
            get;
        }

        /// <summary>
        /// Gets the ISI points which define this channel
        /// </summary>
        /// <returns> array of isi points </returns>
        public abstract M8000IsiPoint[] GetIsiPoints();

        /// <summary>
        /// Gets the maximum slope of the implementing isi channel.
        /// </summary>
        protected abstract double MaxSlope { get; }
        #endregion

        #region protected methods
        /// <summary>
        /// Calculates the slope of the isi channel defined by two points
        /// </summary>
        /// <param name="freq1"> frequency of point 1 </param>
        /// <param name="iLoss1"> insertion loss of point 1 </param>
        /// <param name="freq2"> frequency of point 2 </param>
        /// <param name="iLoss2"> insertion loss of point 2 </param>
        /// <returns> slope </returns>
        protected double CalculateSlope(double freq1, double iLoss1, double freq2, double iLoss2)
        {
            double deltaY = iLoss1 - iLoss2;
            // The result is in dB per GHz because frequencies arrive in Hz. Example: (5e9, -2) and
            // (10e9, -4.5) give 2.5 / -5 = -0.5.
            double deltaX = (freq1 - freq2) / 1e9;
            return deltaY / deltaX;
        }

        /// <summary>
        /// Checks the given slope and throws an runtime exception if the slope exceeds range
        /// </summary>
        /// <param name="slope"> slope of the isi channel </param>
        protected void CheckSlope(double slope)
        {
            // Both bounds are inclusive. The range is -6 up to the subclass MaxSlope, so accepted
            // slopes are always negative.
            if (slope > MaxSlope || slope < MinSlope)
            {
                throw new ArgumentException(String.Format("The slope is {0} dB/GHz, but it must be between {1} and {2} dB/GHz.", slope.ToString("F2"), MinSlope.ToString("F2"), MaxSlope.ToString("F2")));
            }
        }

        /// <summary>
        /// Gets the minimum slope
        /// </summary>
        private double MinSlope
        {
            get { return -6; }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Builds an isi channel with given values
        /// </summary>
        /// <param name="freq1"> frequency of point 1 </param>
        /// <param name="iLoss1"> insertion loss of point 1 </param>
        /// <param name="freq2"> frequency of point 2 </param>
        /// <param name="iLoss2"> insertion loss of point 2 </param>
        /// <returns> @see #OnePointM8000IsiChannel, @see #TwoPointM8000IsiChannel </returns>
        private static M8000IsiChannel Build(double freq1, double iLoss1, double freq2, double iLoss2)
        {
            // second point is always valid
            M8000IsiPoint point2 = new M8000IsiPoint(freq2, iLoss2);

            // first point is 0
            if (freq1 == 0 && iLoss1 == 0)
            {
                return new OnePointM8000IsiChannel(point2);
            }

            // create real channel
            return new TwoPointM8000IsiChannel(new M8000IsiPoint(freq1, iLoss1), point2);
        }
        #endregion
    }
}
