/*
 * Gathers the serializable startup settings for the instruments: VISA resource strings for three
 * instruments, flags choosing which of them are used, and signal levels, rates and timings.
 * Numeric settings are VFValue objects built with a display label, a number and a unit. Jitter,
 * channel count and tone frequency are kept as plain strings. The constructor gives a default to
 * nearly every field, so a new instance is ready to use without further setup.
 */
#region Using directives

using System;

using TelbeRen.DormeDor.Base;

#endregion // Using directives

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
	/// <summary>
	/// Initial settings for instruments
	/// </summary>
	[Serializable]
	public class VFInstrumentParameters
	{
		//*******************//
		// Instrument Settings /////////////////////////////
		//*******************//

		public string EarcDifferentialPulsarAddress;
		public string AudioPulsarAddress;
		public string DsgaAddress;

		public string DifferentialData;
		public string CommonModeData;
		public bool UseEarcDifferentialPulsar;
		public bool UseAudio;
		public bool UseDsga;

		public VFValue AudioDatarate;
		/// <summary>
		/// The constructor assigns neither duty-cycle field, so both stay null until a caller sets
		/// them.
		/// </summary>
		public VFValue ZeroBitDutyCycle;
		public VFValue OneBitDutyCycle;
		public VFValue CustomDiffAudioDataRate;
		public VFValue AudioAmplitude;
		public VFValue CMAudioAmplitude; 
		public VFValue AnalyzerThreshold;
		public VFValue AudioOffset;
		public VFValue CMAudioOffset;
		public VFValue AudioDataRateDeviation;
		public VFValue AudioTransitionTime;
		public VFValue CmHeartBeatInterval;
		public bool SingleMode;
		public bool CmDataAnalysis;
		public string AudioJitter;
		public bool UseAudioPowerDivider;
		public bool UseIsiTrace;
		public bool CustomPattern;
		public string AudioChannels;
		public string AudioToneFreq;

		public VFInstrumentParameters()
		{
			// Audio Settings /////////////////////////////////
			EarcDifferentialPulsarAddress		= "TCPIP0::192.168.0.113::inst0::INSTR";
			// Addresses use the VISA TCPIP resource-string form: a host followed by the inst0
			// device name.
			AudioPulsarAddress		= "TCPIP0::192.168.0.101::inst0::INSTR";
			DsgaAddress				= "TCPIP0::192.168.0.89::inst0::INSTR";
			
			DifferentialData		= "";
			CommonModeData			= "";
			UseEarcDifferentialPulsar		= true;
			UseIsiTrace				= false;
			UseAudio				= false;
			UseDsga					= false;
			AudioDatarate			= new VFValue("Audio Datarate",	6.144e+6,UnitType.Hz);
			// The custom rate default, 98.304e6 Hz, is sixteen times the 6.144e6 Hz audio datarate
			// above.
			CustomDiffAudioDataRate		= new VFValue("Custom Datarate",	98.304e+6,UnitType.Hz);
			AudioDataRateDeviation		= new VFValue("Audio Datarate Deviation", 0, UnitType.Percent);
			AudioAmplitude			= new VFValue("Audio Amplitude", 0.4, UnitType.V);
			CMAudioAmplitude		= new VFValue("CM Audio Amplitude", 0.4, UnitType.V);
			AnalyzerThreshold		= new VFValue("CM Analyzer Threshold", 0.075, UnitType.V); 
			AudioOffset				= new VFValue("Audio Offset Voltage", 0.0, UnitType.V);
			CMAudioOffset			= new VFValue("CM Audio Offset Voltage", 0.0, UnitType.V);
			SingleMode				= false;
			CmDataAnalysis			= false;
			// "None" is a literal text value, not a null reference, and the channel count "2" is
			// also stored as text.
			AudioJitter				= "None";
			AudioChannels			= "2";
			AudioToneFreq			= "None";
			AudioTransitionTime		= new VFValue("Audio Transition Time",	2e-9,0.0,100e-9,UnitType.Time);
			CmHeartBeatInterval		= new VFValue("CM HeartBeat Interval",	0.01, 0.005, 0.055, UnitType.Time);
			UseAudioPowerDivider	= false;
			CustomPattern			= false;
		}
	}
}
