namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000Pam4OutChannelExtensionMethods
	{
		/// <summary>
		/// Set the symbol mapping to be used for input measurements and output stimuli.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="mapping"></param>
		public static void SetSymbolMapping(this IM8000Pam4OutChannel channel, M8000SymbolMappingE mapping)
		{
			channel.Pam4OutChannel.SymbolMapping.Set(mapping);
		}


		/// <summary>
		/// Set the state of the Gray precoder for the PAM4 signal generator.
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="enable"></param>
		public static void SetPreCoderState(this IM8000Pam4OutChannel channel, bool enable)
		{
			channel.Pam4OutChannel.PreCoder.Set(enable);
		}


		/// <summary>
		/// Set the symbol levels for PAM4 coding
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="amplitude"></param>
		/// <param name="offset"></param>
		/// <param name="level1"></param>
		/// <param name="level2"></param>
		public static void SetSymbolLevels(this IM8000Pam4OutChannel channel, double amplitude, double offset, int level1, int level2)
		{
			// The coupling is queried before the transaction opens. Under any coupling other than
			// DC, the offset argument is ignored.
			var isDcCoupling = channel.GetCoupling() == M8000CouplingE.DC;

			channel.BeginTransaction();

			channel.SetAmplitude(amplitude);
			if (isDcCoupling)
			{
				channel.SetOffset(offset);
			}
			// Symbol levels are ints and are written after amplitude and offset, inside the same
			// transaction.
			channel.Pam4OutChannel.Symbol1Level.Set(level1);
			channel.Pam4OutChannel.Symbol2Level.Set(level2);

			channel.ExecuteTransaction();
		}
	}
}
