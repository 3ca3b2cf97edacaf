namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Setters for terminated comparator inputs. Each call writes one parameter, and the methods do
	/// not depend on each other.
	/// </summary>
	public static class M8000comparatorTerminatedExtensionMethods
	{

		/// <summary>
		/// Sets the input coupling for the certain channel.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="coupling"></param>
		public static void SetInputCoupling(this IM8000ComparatorTerminated channel, M8000CouplingE coupling)
		{
			channel.ComparatorTerminatedChannel.InputCoupling.Set(coupling);
		}


		/// <summary>
		/// Set common mode voltage
		/// </summary>
		/// <param name="commonModeVoltage">Analog input common mode voltage</param>
		public static void SetInputCommonModeVoltage(this IM8000ComparatorTerminated channel, double commonModeVoltage)
		{
			// The voltage is written whatever the coupling is. This class never reads the
			// coupling.
			channel.ComparatorTerminatedChannel.InputCommonModeVoltage.Set(commonModeVoltage);
		}


		/// <summary>
		/// Sets the configuration of internal input termination networks.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="terminationConfig"></param>
		public static void SetInputTerminationConfiguration(this IM8000ComparatorTerminated channel, M8000TerminationModelE terminationConfig)
		{
			channel.ComparatorTerminatedChannel.InputTerminationModel.Set(terminationConfig);
		}


	}

}
