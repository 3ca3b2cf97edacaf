namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Clock channel of an analyzer.
	/// </summary>
	public interface IM8000ClkAnaChannel
	{
		/// <summary>
		/// Ties the analyzer clock to the system clock, or releases it.
		/// </summary>
		void SetFollowSystemClock( bool enable );

		void SetSymbolRate( double symbolRate );
	}
}
