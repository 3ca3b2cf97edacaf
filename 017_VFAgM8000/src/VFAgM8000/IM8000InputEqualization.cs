/*
 * Applies an input equalization preset by name for a data rate, and lists the available presets
 * either overall or for one data rate.
 */
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel with equalization.
	/// </summary>
	public interface IM8000InputEqualization
	{
		VFAgM8000 System { get; }

		void SetInputEqualization( string preset, double dataRate );

		List<string> GetAvailableInputEqualizationPresets();

		List<string> GetAvailableInputEqualizationPresets( double dataRate );

		int GetNumberOfInputEqualizationPresets();
	}
}
