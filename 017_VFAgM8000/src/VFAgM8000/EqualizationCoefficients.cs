using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The coefficients of a three-tap transmitter equalizer (pre-cursor, cursor, post-cursor).
	/// </summary>
	public class EqualizationCoefficients
	{
		private readonly double m_PreCursor;
		private readonly double m_Cursor;
		private readonly double m_PostCursor;

		private EqualizationCoefficients( double preCursor, double cursor, double postCursor )
		{
			m_PreCursor = preCursor;
			m_Cursor = cursor;
			m_PostCursor = postCursor;
		}

		/// <summary>
		/// The tap magnitudes a (pre), c (cursor), b (post) with a + c + b = 1 that give the pre-shoot
		/// 20 log((c + a - b) / (c - a - b)) and the de-emphasis 20 log((c - a - b) / (c - a + b)).
		/// </summary>
		public static EqualizationCoefficients FromPreShootDeEmphasis( PreShootDeEmphasis value )
		{
			double preShoot = Math.Pow( 10, value.PreShoot / 20 );
			double deEmphasis = Math.Pow( 10, -value.DeEmphasis / 20 );
			double steadyLevel = 1 / ( preShoot + deEmphasis - 1 );
			double preCursor = steadyLevel * ( preShoot - 1 ) / 2;
			double postCursor = steadyLevel * ( deEmphasis - 1 ) / 2;
			return new EqualizationCoefficients( preCursor, 1 - preCursor - postCursor, postCursor );
		}

		public CoefficientsFloat ToCoefficientsFloat()
		{
			return new CoefficientsFloat() { PreCursor = m_PreCursor, Cursor = m_Cursor, PostCursor = m_PostCursor };
		}
	}
}
