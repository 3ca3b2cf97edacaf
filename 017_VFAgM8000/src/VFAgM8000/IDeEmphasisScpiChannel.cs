/*
 * Exposes the de-emphasis cursor settings of a channel as ranged instrument parameters: two
 * pre-cursors and five post-cursors, plus the unit the de-emphasis values are expressed in.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for de-emphasis cursors.
	/// </summary>
	public interface IDeEmphasisScpiChannel
	{
		/// <summary>
		/// Chooses between dB (DB) and percent (PCT) for the de-emphasis values.
		/// </summary>
		IInstrumentParameter<M8000DeEmphasisUnitE> DeEmphasisUnit { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPreCursor1 { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPreCursor2 { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPostCursor1 { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPostCursor2 { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPostCursor3 { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPostCursor4 { get; }

		IInstrumentParameterWithRange<double> DeEmphasisPostCursor5 { get; }
	}
}
