/*
 * A named list of doubles that only grows: values are appended with Add, and the indexer throws
 * ArgumentOutOfRangeException outside 0..Count-1.
 */
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named list of numbers.
    /// </summary>
    public class VFNumberArray1D : VFObject
    {
        private readonly List<double> m_values = new List<double>();

        public VFNumberArray1D(string name) : base(name)
        {
        }

        public int Count
        {
            get { return m_values.Count; }
        }

        public double this[int index]
        {
            get { return m_values[index]; }
        }

        public void Add(double value)
        {
            m_values.Add(value);
        }
    }
}
