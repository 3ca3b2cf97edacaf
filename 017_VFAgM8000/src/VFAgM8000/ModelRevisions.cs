namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The revisions of one instrument model that a driver supports.
	/// </summary>
	public class ModelRevisions
	{
	}
}
