/*
 * Wraps the five instrument parameters of one sinusoidal interference source as a stimulus object.
 * Each setter reads the current value and writes only when it differs, and doubles are compared
 * with exact equality. Only mode, phase, amplitude, frequency and output state are backed. Every
 * IVFInstrument and IVFStimulus member throws NotSupportedException, so callers must use the
 * wrapper's own methods.
 */
using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
	public class M8000AwgSinusoidalInterferenceSource : IVFStimulus, IVFInstrument
	{
		


		IInstrumentParameter<bool> m_OutputState;
		IInstrumentParameter<InterferenceMode> m_Mode;
		IInstrumentParameterWithRange<double> m_Frequency;
		IInstrumentParameterWithRange<double> m_Amplitude;
		IInstrumentParameterWithRange<double> m_Phase;



		/// <summary>
		/// Each parameter object is stored as given, with no null check; amplitude and frequency
		/// arrive in a different order from the field declarations.
		/// </summary>
		public M8000AwgSinusoidalInterferenceSource(
			IInstrumentParameter<bool> outputState,
			IInstrumentParameter<InterferenceMode> mode,
			IInstrumentParameterWithRange<double> amplitude,
			IInstrumentParameterWithRange<double> frequency,
			IInstrumentParameterWithRange<double> phase
			)
		{
			m_OutputState = outputState;
			m_Mode = mode;
			m_Frequency = frequency;
			m_Amplitude = amplitude;
			m_Phase = phase;
		}

		public void UseAsDifferentialModeSource()
		{
			SetMode(InterferenceMode.DIFF);
		}

		public void UseAsCommonModeSource()
		{
			SetMode(InterferenceMode.COMM);
		}

		/// <summary>
		/// Reading first avoids a redundant write when the source is already in the requested mode.
		/// </summary>
		void SetMode(InterferenceMode setMode)
		{
			if (m_Mode.Get() != setMode)
			{
				m_Mode.Set(setMode);
			}
		}

		public void SetPhase(double phase)
		{
			if (m_Phase.Get() != phase)
			{
				m_Phase.Set(phase);
			}
		}

		public double GetAmplitude()
		{
			return m_Amplitude.Get();
		}

		/// <summary>
		/// The limits come from the amplitude parameter's range, not from anything held in this
		/// class.
		/// </summary>
		public double GetMinAmplitude()
		{
			return m_Amplitude.GetMin();
		}

		public double GetMaxAmplitude()
		{
			return m_Amplitude.GetMax();
		}

		/// <summary>
		/// Example: if the instrument reports 0.1, SetAmplitude(0.1) sends nothing, while
		/// SetAmplitude(0.2) makes one Set call.
		/// </summary>
		public void SetAmplitude(double setAmplitude)
		{
			if (m_Amplitude.Get() != setAmplitude)
			{
				m_Amplitude.Set(setAmplitude);
			}
		}

		public double GetFrequency()
		{
			return m_Frequency.Get();
		}

		public double GetMinFrequency()
		{
			return m_Frequency.GetMin();
		}

		public double GetMaxFrequency()
		{
			return m_Frequency.GetMax();
		}

		/// <summary>
		/// Exact comparison means a value that differs only by rounding from the reported one is
		/// still written.
		/// </summary>
		public void SetFrequency(double setFrequency)
		{
			if (m_Frequency.Get() != setFrequency)
			{
				m_Frequency.Set(setFrequency);
			}
		}

		/// <summary>
		/// The output state can be set here, but the interface's GetOutput below throws, so it
		/// cannot be read back through this class.
		/// </summary>
		public void SetOutput(bool enable)
		{
			if (m_OutputState.Get() != enable)
			{
				m_OutputState.Set(enable);
			}
		}

		#region IVFInstrument implementation

		/// <summary>
		/// None of the instrument identity, connection or configuration members is backed by a
		/// parameter; reading or writing any of them throws.
		/// </summary>
		public string Address { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public string Company => throw new NotSupportedException();
		public bool Connected => throw new NotSupportedException();
		public bool ConnectionAtStartupRequired => throw new NotSupportedException();
		public bool ConnectionCheckSequentialRequired => throw new NotSupportedException();
		public bool ConnectionOnDemandAllowed => throw new NotSupportedException();
		public string Description { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public string DllName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public string DriverRevision => throw new NotSupportedException();
		public string Revision => throw new NotSupportedException();
		public string Model => throw new NotSupportedException();
		public string Name { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public bool DoNotConnect { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public string Options => throw new NotSupportedException();
		public IEnumerable<ModelRevisions> SupportedModelRevisions { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public void SetSupportedModelRevisions(params ModelRevisions[] modelRevisions)
		{
			throw new NotSupportedException();
		}
		public void SetSupportedRevisions(params Enum[] revisions)
		{
			throw new NotSupportedException();
		}

		public string SerialNumber => throw new NotSupportedException();

		public TimeSpan TimeOut { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public void CheckForError()
		{
			throw new NotSupportedException();
		}
		public bool IsModel(string model)
		{
			throw new NotSupportedException();
		}
		#endregion





		#region IVFStimulus
		/// <summary>
		/// Like the instrument members, all of the stimulus interface throws here, including
		/// connect, reset and settings storage.
		/// </summary>
		public void Clear()
		{
			throw new NotSupportedException();
		}

		public void ClearErrorQueue()
		{
			throw new NotSupportedException();
		}

		public void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
		{
			throw new NotSupportedException();
		}

		public void Disconnect()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// No offset or termination parameter is held, so these queries throw.
		/// </summary>
		public double GetMaxOffset()
		{
			throw new NotSupportedException();
		}

		public double GetMaxTermination()
		{
			throw new NotSupportedException();
		}

		public double GetMinOffset()
		{
			throw new NotSupportedException();
		}

		public double GetMinTermination()
		{
			throw new NotSupportedException();
		}

		public double GetOffset()
		{
			throw new NotSupportedException();
		}

		public bool GetOutput()
		{
			throw new NotSupportedException();
		}

		public bool GetSettings(string registryParentKey)
		{
			throw new NotSupportedException();
		}

		public double GetTermination()
		{
			throw new NotSupportedException();
		}

		public bool Identify()
		{
			throw new NotSupportedException();
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		public bool SelfTest()
		{
			throw new NotSupportedException();
		}



		/// <summary>
		/// Both SetLevels overloads throw; amplitude can only be changed through SetAmplitude.
		/// </summary>
		public void SetLevels(double amplitude, double offset)
		{
			throw new NotSupportedException();
		}

		public void SetLevels(double amplitude, double offset, double termination)
		{
			throw new NotSupportedException();
		}

		public void SetOffset(double offset)
		{
			throw new NotSupportedException();
		}

		public void SetOutputComplement(bool enable)
		{
			throw new NotSupportedException();
		}

		public void SetOutputNormal(bool enable)
		{
			throw new NotSupportedException();
		}



		public void SetTermination(double dcTermAmplitude)
		{
			throw new NotSupportedException();
		}

		public bool StoreSettings(string registryParentKey)
		{
			throw new NotSupportedException();
		}

		#endregion





	}
}
