namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A transmitter equalization given as pre-shoot and de-emphasis, in dB (PCI Express: the pre-shoot is
	/// 20 log(Vc/Va), the de-emphasis 20 log(Va/Vb), Va the steady level, Vb the level after a transition, Vc the level
	/// before one).
	/// </summary>
	public class PreShootDeEmphasis
	{
		public double PreShoot { get; set; }

		public double DeEmphasis { get; set; }
	}
}
