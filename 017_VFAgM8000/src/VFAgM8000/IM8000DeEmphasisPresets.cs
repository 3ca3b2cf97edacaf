/*
 * Extends de-emphasis with preset registers, which are written singly or all at once and read back
 * as one two-dimensional array.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel with de-emphasis presets.
	/// </summary>
	public interface IM8000DeEmphasisPresets : IM8000DeEmphasis
	{
		IDeEmphasisPresetsScpiChannel DeEmphasisPresetsChannel { get; }

		void SetDeEmphasisCursorsOnAllPresetRegisters( double[] pre1, double[] post1 );

		/// <summary>
		/// Only pre1 and post1 are required; the other cursors default to zero.
		/// </summary>
		void SetDeEmphasisCursors( int registerNumber, double pre1, double post1, double pre2 = 0d, double post2 = 0d, double post3 = 0d, double post4 = 0d, double post5 = 0d );

		double[,] GetEqValuesFromRegisters();
	}
}
