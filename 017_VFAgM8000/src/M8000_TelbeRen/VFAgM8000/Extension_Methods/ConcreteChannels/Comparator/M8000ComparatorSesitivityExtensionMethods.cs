namespace TelbeRen.DormeDor.Instruments
{
	public static class M8000ComparatorSesitivityExtensionMethods
	{

		/// <summary>
		/// Sets the analog input sensitivity for terminated comparator channels.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="sensitivity"></param>
		public static void SetInputSensitivity(this IM8000ComparatorSensitivity channel, M8000SensitivityE sensitivity)
		{
			// A channel that is not also a terminated comparator is skipped silently, with no
			// exception.
			if (channel is IM8000ComparatorTerminated)
			{
				channel.ComparatorSensitivityChannel.InputSensitivity.Set(sensitivity);
			}
		}
	}
}
