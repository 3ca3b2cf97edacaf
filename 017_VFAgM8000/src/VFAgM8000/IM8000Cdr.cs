namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel with clock and data recovery (CDR).
	/// </summary>
	public interface IM8000Cdr
	{
		/// <summary>
		/// Switches clock and data recovery on the input on or off.
		/// </summary>
		void SetInputCdrState( bool enable );
	}
}
