/*
 * Gives an output channel its de-emphasis SCPI channel, plus get and set methods that address a
 * pre- or post-cursor by number.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel with de-emphasis.
	/// </summary>
	public interface IM8000DeEmphasis
	{
		IDeEmphasisScpiChannel DeEmphasisChannel { get; }

		double GetDeEmphasisPreCursor( int preCursor );

		void SetDeEmphasisPreCursor( int preCursor, double value );

		double GetDeEmphasisPostCursor( int postCursor );

		void SetDeEmphasisPostCursor( int postCursor, double value );
	}
}
