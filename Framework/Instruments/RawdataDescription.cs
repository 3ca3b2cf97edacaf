using System;
using System.Text;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Block data given bit by bit, as '0'/'1' characters.
    /// </summary>
    public class RawdataDescription : PatternBlockDescription
    {
        private readonly string m_BinData;

        public RawdataDescription(string binData)
        {
            m_BinData = binData;
        }

        public int LengthInBits
        {
            get { return m_BinData.Length; }
        }

        public string GetBinData()
        {
            return m_BinData;
        }

        /// <summary>
        /// One hex digit for each 4 bits, the first bit the most significant; a last short group is filled with 0.
        /// </summary>
        public string GetHexData()
        {
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < m_BinData.Length; i += 4)
            {
                string nibble = m_BinData.Substring(i, Math.Min(4, m_BinData.Length - i)).PadRight(4, '0');
                hex.Append(Convert.ToInt32(nibble, 2).ToString("x"));
            }
            return hex.ToString();
        }
    }
}
