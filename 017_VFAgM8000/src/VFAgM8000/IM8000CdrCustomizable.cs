namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel with customizable clock and data recovery (CDR).
	/// </summary>
	public interface IM8000CdrCustomizable : IM8000Cdr
	{
		ICdrCustomizableScpiChannel CdrCustomizableScpiChannel { get; }

		/// <summary>
		/// Check this before calling SetInputCdrSecondOrderPeaking on this channel.
		/// </summary>
		bool CanSetInputCdrSecondOrderPeaking { get; }

		void SetInputCdrSecondOrderPeaking( double peaking );
	}
}
