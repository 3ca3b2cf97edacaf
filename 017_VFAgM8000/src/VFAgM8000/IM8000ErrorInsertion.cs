namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel supporting error insertion.
	/// </summary>
	public interface IM8000ErrorInsertion
	{
		/// <summary>
		/// Access to the error insertion settings of this output channel.
		/// </summary>
		IErrorInsertionScpiChannel ErrorInsertionChannel { get; }
	}
}
