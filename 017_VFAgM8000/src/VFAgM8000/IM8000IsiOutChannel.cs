namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel with adjustable ISI.
	/// </summary>
	public interface IM8000IsiOutChannel
	{
		IIsiScpiChannel IsiChannel { get; }

		/// <summary>
		/// Caches whether ISI availability was already queried. The result is kept in IsiAvailable.
		/// </summary>
		bool IsiAvailabilityQueried { get; set; }

		bool IsiAvailable { get; set; }

		void BeginTransaction();

		void ExecuteTransaction();

		bool IsOptionInstalled( M8000OptionE option );
	}
}
