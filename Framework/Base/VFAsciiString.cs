using System.Text;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A string of ASCII characters, e.g. a bit pattern of '0' and '1'; it can be made by repeating another.
    /// </summary>
    public class VFAsciiString
    {
        private readonly string m_Text;

        public VFAsciiString(string text)
        {
            m_Text = text;
        }

        /// <summary>
        /// The text repeated count times.
        /// </summary>
        public VFAsciiString(VFAsciiString text, int count)
        {
            m_Text = new StringBuilder(text.m_Text.Length * count).Insert(0, text.m_Text, count).ToString();
        }

        public override string ToString()
        {
            return m_Text;
        }
    }
}
