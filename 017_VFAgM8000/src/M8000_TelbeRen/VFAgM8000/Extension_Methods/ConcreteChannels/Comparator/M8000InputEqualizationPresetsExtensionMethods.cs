namespace TelbeRen.DormeDor.Instruments
{
	public static class M8000InputEqualizationPresetsExtensionMethods
	{

		/// <param name="eqPresetNumber">Input equalization preset, number between 0 and 99;
		/// Value 0 turns off equalization, value 1 is reserved for files df-format equalization, 
		/// 2 to 99 are the preset equalizations of M8000 box.
		/// 
		/// Notes:
		/// After initial startup, the V12000/W2002A equalization will be the default one, 
		/// but will not be visible as a file in the local file system.
		/// </param>
		/// <remarks>The value for eqPresetNumber should be used with caution. Identification of 
		/// presets is instrument dependent and must be adapted to real instrument content.</remarks>
		public static void SetInputEqualizationPreset(this IM8000InputEqualizationPresets channel, int eqPresetNumber)
		{
			// Only a request for 0 is dropped when the option is missing. Nonzero preset numbers
			// are still sent in that case.
			if (eqPresetNumber == 0 && !channel.System.IsOptionInstalled(M8000OptionE.AnalyzerEqualization))
			{
				// if the analyser equalization option is not installed, equalization is stuck at 0 (off/unitiy)
				return;
			}
			// The int is cast straight to the enum without a range check, so a number outside 0 to
			// 99 reaches the parameter unchanged.
			channel.InputEqualizationChannel.InputEqualization.Set((M8000InputEqualizationE)eqPresetNumber);
		}

	}
}
