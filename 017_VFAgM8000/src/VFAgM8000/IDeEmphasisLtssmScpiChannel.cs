namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for the de-emphasis settings used by the LTSSM.
	/// </summary>
	public interface IDeEmphasisLtssmScpiChannel
	{
		/// <summary>
		/// Parameters are fetched per LTSSM standard, so pass the standard whose settings you mean
		/// to change.
		/// </summary>
		IInstrumentParameter<string> LtssmPresetsFileFor( M8040LtssmStandard ltssmStandard );

		IInstrumentParameterWithRange<int> LtssmPreCursorFor( M8040LtssmStandard ltssmStandard );

		IInstrumentParameterWithRange<int> LtssmPostCursorFor( M8040LtssmStandard ltssmStandard );
	}
}
