using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// M8000 ISI Point, needed to define a M8000 ISI Channel.
    /// </summary>
    public class M8000IsiPoint
    {
        #region constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="frequency"> of the isi point </param>
        /// <param name="insertionLoss"> of the isi point </param>
        public M8000IsiPoint(double frequency, double insertionLoss)
        {
            // No range checks happen here; M8000IsiPointFactory.Create is the path that validates
            // against the limits. Frequency is in Hz.
            Frequency = frequency;
            InsertionLoss = insertionLoss;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the frequency of the ISI point
        /// </summary>
        public double Frequency { get; private set; }

        /// <summary>
        /// Gets the insertion loss in dB of the ISI Point
        /// </summary>
        public double InsertionLoss { get; private set; }
        #endregion

        #region DotNet overridden methods

        public override bool Equals(Object obj)
        {
            M8000IsiPoint otherPoint = obj as M8000IsiPoint;
            // Exact double comparison, so values reached by different arithmetic may compare
            // unequal.
            return (otherPoint != null && Frequency == otherPoint.Frequency && InsertionLoss == otherPoint.InsertionLoss);
        }

        public override int GetHashCode()
        {
            return Frequency.GetHashCode() ^ InsertionLoss.GetHashCode();
        }

        public override string ToString()
        {
            // Unlike the channel's ToString, this formats with the current culture.
            return String.Format("{0} GHz: {1} dB", Frequency / 1e9, InsertionLoss);
        }
        #endregion public methods

        /// <summary>
        /// Gets the maximum allowed value plus tolerance for insertion loss of ISI point
        /// </summary>
        /// <returns> the maximum allowed value plus tolerance for insertion loss of ISI point </returns>
        public double GetMaxIsiInsertionLoss()
        {
            // This is the factory's shared static value. Reset does not clear it, so it keeps the
            // last limit that was set.
            return M8000IsiPointFactory.MaxInsertionLoss;
        }
    }
}
