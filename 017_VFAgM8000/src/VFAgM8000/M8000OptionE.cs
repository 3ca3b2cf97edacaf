namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Options for Keysight M8000, to be consumed in the context of the IsOptionInstalled method.
	/// </summary>
	public enum M8000OptionE
	{
		DemoLicence,
		Generator8G,
		Generator16G,
		Generator32G,
		Generator64G,
		GeneratorPam4_32G,
		GeneratorPam4_64G,
		Analyzer8G,
		Analyzer16G,
		Analyzer32G,
		SecondGeneratorChannel,
		SecondAnalyzerChannel,
		JitterSources,
		MultiTapDeEmphasis,
		AdjustableIsi,
		ClockMultiplier,
		ClockRecovery,
		InterferenceSources,
		/// <summary>
		/// Pinned to 18, which matches its position in the list. Options from here on keep their
		/// numbers even if earlier entries change.
		/// </summary>
		InteractiveLinkTrainingPCIe = 18,
		SerFer,
		ForwardErrorCorrection,
		AnalyzerEqualization,
		AnalyzerEqualization32Gto64G,
		AlignFilteringSataSas,
		InteractiveLinkTrainingUSB,
		InteractiveLinkTrainingPCIe4,
		InteractiveLinkTrainingPCIe5,
	}
}
