namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The magnitudes of the three taps of a transmitter equalizer, as fractions of the full swing (they add up to 1).
	/// </summary>
	public class CoefficientsFloat
	{
		public double PreCursor { get; set; }

		public double Cursor { get; set; }

		public double PostCursor { get; set; }
	}
}
