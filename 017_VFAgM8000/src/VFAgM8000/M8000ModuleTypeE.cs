namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Enumeration of the types of modules the M8000 can have.
	/// </summary>
	public enum M8000ModuleTypeE
	{
		/// <summary>
		/// Module model numbers, listed in ascending order.
		/// </summary>
		M8041A,
		M8045A,
		M8046A,
		M8047A,
		M8051A,
		M8054A,
		M8061A,
		M8062A,
		M8194A,
		M8195A,
		M8196A,
	}
}
