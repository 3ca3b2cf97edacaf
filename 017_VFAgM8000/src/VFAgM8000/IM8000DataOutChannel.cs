namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// A data output of an M8000 module (generator data, AWG output).
	/// </summary>
	public interface IM8000DataOutChannel
	{
	}
}
