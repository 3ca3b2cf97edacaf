namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output whose de-emphasis follows link training (LTSSM) presets.
	/// </summary>
	public interface IM8000DeEmphasisLtssm
	{
		IInstrumentParameter<string> LtssmPresetsFileFor( M8040LtssmStandard ltssmStandard );

		IInstrumentParameterWithRange<int> LtssmPreCursorFor( M8040LtssmStandard ltssmStandard );

		IInstrumentParameterWithRange<int> LtssmPostCursorFor( M8040LtssmStandard ltssmStandard );
	}
}
