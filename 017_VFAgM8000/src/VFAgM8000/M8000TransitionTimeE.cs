namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Transition time of a data output.
	/// </summary>
	public enum M8000TransitionTimeE
	{
		STEep
	}
}
