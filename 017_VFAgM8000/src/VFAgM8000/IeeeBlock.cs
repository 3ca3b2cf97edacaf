namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Text sent as an IEEE 488.2 definite-length block (#&lt;digits&gt;&lt;length&gt;&lt;content&gt;).
	/// </summary>
	public class IeeeBlock
	{
		private readonly string m_Content;

		public IeeeBlock( string content )
		{
			m_Content = content;
		}

		public override string ToString()
		{
			string length = m_Content.Length.ToString( System.Globalization.CultureInfo.InvariantCulture );
			return "#" + length.Length + length + m_Content;
		}
	}
}
