/*
 * Extension methods on IM8000JitterOutChannel that map each jitter setting to one parameter of its
 * JitterChannel. Most methods are one Get, Set, GetMin or GetMax call on that parameter.
 * SetHighFrequencyPeriodicJitter is the exception: it checks its index, then sets amplitude and
 * frequency between BeginTransaction and ExecuteTransaction. The low and high frequency periodic
 * jitters, random, bounded uncorrelated and external jitter each have an on/off state parameter
 * apart from their amplitude. Enabling one therefore takes a state call as well as a value call.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Periodic (low and high frequency), random, bounded uncorrelated and external jitter of an output.
	/// </summary>
	public static class M8000JitterOutChannelExtensionMethods
	{
		public static bool GetLowFrequencyPeriodicJitter1State(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyPeriodicJitter1State.Get();
		}

		public static void SetLowFrequencyPeriodicJitter1State(this IM8000JitterOutChannel channel, bool enable)
		{
			channel.JitterChannel.LowFrequencyPeriodicJitter1State.Set(enable);
		}

		public static double GetLowFrequencyPeriodicJitter1Amplitude(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyPeriodicJitter1Amplitude.Get();
		}

		/// <summary>
		/// The limit is read from the amplitude parameter's range, so callers can bound a value
		/// before Set.
		/// </summary>
		public static double GetLowFrequencyPeriodicJitter1AmplitudeMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyPeriodicJitter1Amplitude.GetMax();
		}

		public static void SetLowFrequencyPeriodicJitter1Amplitude(this IM8000JitterOutChannel channel, double amplitude)
		{
			channel.JitterChannel.LowFrequencyPeriodicJitter1Amplitude.Set(amplitude);
		}

		public static double GetLowFrequencyPeriodicJitter1Frequency(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyPeriodicJitter1Frequency.Get();
		}

		/// <summary>
		/// The frequency of low frequency periodic jitter 1 has both a lower and an upper bound,
		/// read from its range.
		/// </summary>
		public static double GetLowFrequencyPeriodicJitter1FrequencyMin(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyPeriodicJitter1Frequency.GetMin();
		}

		public static double GetLowFrequencyPeriodicJitter1FrequencyMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyPeriodicJitter1Frequency.GetMax();
		}

		public static void SetLowFrequencyPeriodicJitter1Frequency(this IM8000JitterOutChannel channel, double frequency)
		{
			channel.JitterChannel.LowFrequencyPeriodicJitter1Frequency.Set(frequency);
		}

		/// <summary>
		/// The low frequency unit is its own parameter, separate from the high frequency unit
		/// below.
		/// </summary>
		public static M8000JitterUnitE GetLowFrequencyJitterUnit(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.LowFrequencyJitterUnit.Get();
		}

		public static void SetLowFrequencyJitterUnit(this IM8000JitterOutChannel channel, M8000JitterUnitE unit)
		{
			channel.JitterChannel.LowFrequencyJitterUnit.Set(unit);
		}

		public static M8000JitterUnitE GetHighFrequencyJitterUnit(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyJitterUnit.Get();
		}

		public static void SetHighFrequencyJitterUnit(this IM8000JitterOutChannel channel, M8000JitterUnitE unit)
		{
			channel.JitterChannel.HighFrequencyJitterUnit.Set(unit);
		}

		public static bool GetHighFrequencyPeriodicJitter1State(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter1State.Get();
		}

		public static void SetHighFrequencyPeriodicJitter1State(this IM8000JitterOutChannel channel, bool enable)
		{
			channel.JitterChannel.HighFrequencyPeriodicJitter1State.Set(enable);
		}

		public static void SetHighFrequencyPeriodicJitter1Amplitude(this IM8000JitterOutChannel channel, double amplitude)
		{
			channel.JitterChannel.HighFrequencyPeriodicJitter1Amplitude.Set(amplitude);
		}

		public static void SetHighFrequencyPeriodicJitter1Frequency(this IM8000JitterOutChannel channel, double frequency)
		{
			channel.JitterChannel.HighFrequencyPeriodicJitter1Frequency.Set(frequency);
		}

		/// <summary>
		/// Despite having no number in the name, this and the two getters after it read the range
		/// of high frequency periodic jitter 1.
		/// </summary>
		public static double GetHighFrequencyPeriodicJitterAmplitudeMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter1Amplitude.GetMax();
		}

		public static double GetHighFrequencyPeriodicJitterFrequencyMin(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter1Frequency.GetMin();
		}

		public static double GetHighFrequencyPeriodicJitterFrequencyMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter1Frequency.GetMax();
		}

		/// <summary>
		/// Jitter 2 has its own state, amplitude and frequency parameters, apart from jitter 1.
		/// </summary>
		public static bool GetHighFrequencyPeriodicJitter2State(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter2State.Get();
		}

		public static void SetHighFrequencyPeriodicJitter2State(this IM8000JitterOutChannel channel, bool enable)
		{
			channel.JitterChannel.HighFrequencyPeriodicJitter2State.Set(enable);
		}

		public static void SetHighFrequencyPeriodicJitter2Amplitude(this IM8000JitterOutChannel channel, double amplitude)
		{
			channel.JitterChannel.HighFrequencyPeriodicJitter2Amplitude.Set(amplitude);
		}

		public static void SetHighFrequencyPeriodicJitter2Frequency(this IM8000JitterOutChannel channel, double frequency)
		{
			channel.JitterChannel.HighFrequencyPeriodicJitter2Frequency.Set(frequency);
		}

		public static double GetHighFrequencyPeriodicJitter2AmplitudeMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter2Amplitude.GetMax();
		}

		public static double GetHighFrequencyPeriodicJitter2FrequencyMin(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter2Frequency.GetMin();
		}

		public static double GetHighFrequencyPeriodicJitter2FrequencyMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.HighFrequencyPeriodicJitter2Frequency.GetMax();
		}

		/// <summary>
		/// Sets amplitude and frequency of high-frequency periodic jitter 1 or 2 in one transaction.
		/// </summary>
		public static void SetHighFrequencyPeriodicJitter(this IM8000JitterOutChannel channel, double amplitude, double frequency, int index)
		{
			// The index is checked before BeginTransaction, so a bad index such as 0 or 3 throws
			// ArgumentOutOfRangeException without opening a transaction.
			if (index < 1 || index > 2)
			{
				throw new System.ArgumentOutOfRangeException("index", index, "Valid range is 1 - 2.");
			}
			// Inside the transaction, amplitude is set before frequency on the parameters that
			// index picks. Example: index 2, amplitude 0.1 and frequency 1e6 go to
			// HighFrequencyPeriodicJitter2Amplitude and HighFrequencyPeriodicJitter2Frequency.
			channel.JitterChannel.BeginTransaction();
			(index == 1 ? channel.JitterChannel.HighFrequencyPeriodicJitter1Amplitude : channel.JitterChannel.HighFrequencyPeriodicJitter2Amplitude).Set(amplitude);
			(index == 1 ? channel.JitterChannel.HighFrequencyPeriodicJitter1Frequency : channel.JitterChannel.HighFrequencyPeriodicJitter2Frequency).Set(frequency);
			// Ends the transaction that BeginTransaction opened, with both values set.
			channel.JitterChannel.ExecuteTransaction();
		}

		/// <summary>
		/// Random jitter has state, amplitude and a low-pass and high-pass filter choice, each set
		/// on its own.
		/// </summary>
		public static bool GetRandomJitterState(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.RandomJitterState.Get();
		}

		public static void SetRandomJitterState(this IM8000JitterOutChannel channel, bool enable)
		{
			channel.JitterChannel.RandomJitterState.Set(enable);
		}

		public static void SetRandomJitterAmplitude(this IM8000JitterOutChannel channel, double amplitude)
		{
			channel.JitterChannel.RandomJitterAmplitude.Set(amplitude);
		}

		public static double GetRandomJitterAmplitudeMax(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.RandomJitterAmplitude.GetMax();
		}

		/// <summary>
		/// The low-pass and high-pass filters are separate parameters taking separate enum types.
		/// </summary>
		public static void SetRandomJitterLowPassFilter(this IM8000JitterOutChannel channel, M8000RjLowPassFilterTypeE filter)
		{
			channel.JitterChannel.RandomJitterLowPassFilter.Set(filter);
		}

		public static void SetRandomJitterHighPassFilter(this IM8000JitterOutChannel channel, M8000RjHighPassFilterTypeE filter)
		{
			channel.JitterChannel.RandomJitterHighPassFilter.Set(filter);
		}

		/// <summary>
		/// Bounded uncorrelated jitter is configured by state, amplitude, filter, PRBS polynomial
		/// and PRBS data rate, each its own Set call.
		/// </summary>
		public static void SetBoundedUncorrelatedJitterState(this IM8000JitterOutChannel channel, bool enable)
		{
			channel.JitterChannel.BoundedUncorrelatedJitterState.Set(enable);
		}

		public static void SetBoundedUncorrelatedJitterAmplitude(this IM8000JitterOutChannel channel, double amplitude)
		{
			channel.JitterChannel.BoundedUncorrelatedJitterAmplitude.Set(amplitude);
		}

		/// <summary>
		/// The maximum comes from the amplitude parameter's range.
		/// </summary>
		public static double GetBoundedUncorrelatedJitterMaxAmplitude(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.BoundedUncorrelatedJitterAmplitude.GetMax();
		}

		public static void SetBoundedUncorrelatedFilter(this IM8000JitterOutChannel channel, M8000BUJFilterTypeE filter)
		{
			channel.JitterChannel.BoundedUncorrelatedJitterFilter.Set(filter);
		}

		public static void SetBoundedUncorrelatedPrbsPolynom(this IM8000JitterOutChannel channel, M8000BUJPrbsTypeE prbs)
		{
			channel.JitterChannel.BoundedUncorrelatedJitterPolynom.Set(prbs);
		}

		public static void SetBoundedUncorrelatedPrbsDataRate(this IM8000JitterOutChannel channel, M8000BUJPRBSDataRateTypeE dataRate)
		{
			channel.JitterChannel.BoundedUncorrelatedJitterPrbsDataRate.Set(dataRate);
		}

		/// <summary>
		/// External jitter has only a state here; its getter and setter use the ExternalitterState
		/// parameter.
		/// </summary>
		public static bool GetExternalJitterState(this IM8000JitterOutChannel channel)
		{
			return channel.JitterChannel.ExternalitterState.Get();
		}

		public static void SetExternalJitterState(this IM8000JitterOutChannel channel, bool enable)
		{
			channel.JitterChannel.ExternalitterState.Set(enable);
		}
	}
}
