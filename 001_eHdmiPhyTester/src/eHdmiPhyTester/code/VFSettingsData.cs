using System;

using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
	/// <summary> Class to store all data for the EarcPhyTester </summary>
	[Serializable]
	public class VFSettingsData
	{
		/// <summary>
		/// Both backing fields stay null until their properties are assigned.
		/// </summary>
		private VFAudioData m_AudioData;
		private VFAnalyzerInstrumentParameters m_AnalyzerParameters;

		/// <summary>
		/// Several names differ from VFInstrumentParameters (DiffEarcPulsarAddress,
		/// AudioTransition, CmHeartBeatTime), so copying between the classes must map them by hand.
		/// </summary>
		public string DiffEarcPulsarAddress;
		public string AudioPulsarAddress;
		public string DsgaAddress;
		public string DifferentialData;

		public bool UseDiffEarcPulsar;
		public bool UseAudioPulsar;
		public bool UseDsga;
		public bool UseIsiTrace;

		/// <summary>
		/// The numeric settings are held as strings here, unlike the VFValue fields in
		/// VFInstrumentParameters.
		/// </summary>
		public string AudioDatarate;
		public string AudioDatarateDeviation;
		public string AudioAmplitude;
		public string AudioOffset;
		public string CMAudioAmplitude; 
		public string AnalyzerThreshold;
		public string CMAudioOffset;

		public bool SingleMode;
		public bool CmDataAnalysis;
		public string AudioJitter;
		public string AudioChannels;
		public string AudioTransition;
		public string CmHeartBeatTime;
		public bool UseAudioPowerDivider;

		/// <summary> 
		/// Audio data object
		/// </summary>
		public VFAudioData AudioData
		{
			get
			{
				return m_AudioData;
			}
			set
			{
				m_AudioData = value;
			}
		} 

		/// <summary> 
		/// Analyzer parameters
		/// </summary>
		/// <seealso cref="VFAnalyzerInstrumentParameters"/>
		public VFAnalyzerInstrumentParameters AnalyzerParameters
		{
			get
			{
				return m_AnalyzerParameters;
			}
			set
			{
				m_AnalyzerParameters = value;
			}
		} 

		/// <summary> System configuration </summary>
		public SystemConfigE Config;

		/// <summary> CM instrument selection </summary>
		public CmInstrumentE CmInstrumentConfig;
	}
}
