/*
 * Chooses and applies multi-channel coupling for the DataOut channels of a noise module.
 * EnableChannelCoupling counts the system's coupling channels whose identifier contains the module
 * identifier, parses the channel number from the identifier, maps that number to a coupling value,
 * and writes it only when the instrument reports something different. GetChannelCouplingCandidate
 * uses the same count to return the partner channel: 1 and 4 on a two-channel module, 1↔2 and 3↔4
 * on a four-channel one. Both reach System by casting the channel to VFAgM8000Channel.
 */
using System;
using System.Linq;

namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000CouplingChannelExtentionMethods
	{
		/// <summary>
		/// Noise module specific command
		/// </summary>
		public static void EnableChannelCoupling(this IM8000CouplingChannel channel)
		{
			// A disconnected channel returns quietly, before any identifier parsing or instrument
			// access.
			if (!channel.Connected)
				return;
			var moduleIdentifier = channel.CouplingModule.Identifier;
			var channelNumber = channel.GetChannelNumber();
			// Any channel whose identifier contains the module identifier counts; two matches
			// select the two-channel mapping.
			var noOfNoiseModuleChannels = (channel as VFAgM8000Channel).System
				.GetAllChannels<IM8000CouplingChannel>().Where(x => x.Identifier.Contains(moduleIdentifier)).ToList().Count;

			var coupling = M8000MultiChannelCouplingE.NONe;
			// On a two-channel module only numbers 1 and 4 get ONEF; 2 or 3 leave NONe and end in
			// the exception below.
			if (noOfNoiseModuleChannels == 2)
			{
				if (channelNumber == 1 || channelNumber == 4)
					coupling = M8000MultiChannelCouplingE.ONEF;
			}
			else
			{
				// Any count other than 2 lands here: channels 1 and 2 get ONET, 3 and 4 get THR.
				if (channelNumber == 1 || channelNumber == 2)
					coupling = M8000MultiChannelCouplingE.ONET;
				else if (channelNumber == 3 || channelNumber == 4)
					coupling = M8000MultiChannelCouplingE.THR;
			}

			// NONe at this point means no mapping matched, so the call throws
			// NotSupportedException naming the channel number.
			if (coupling != M8000MultiChannelCouplingE.NONe)
			{
				// The read before the write skips the Set when the instrument already holds the
				// wanted coupling.
				if (channel.ChannelCoupling.Get() != coupling)
				{
					channel.ChannelCoupling.Set(coupling);
				}
			}
			else
				throw new NotSupportedException(string.Format("Not supported channel number {0} for noise module", channelNumber));
		}

		/// <summary>
		/// Noise module specific command
		/// </summary>
		public static void DisableChannelCoupling(this IM8000CouplingChannel channel)
		{
			// Writes NONe unconditionally, with no connection check and no read-back, unlike the
			// enable path.
			channel.ChannelCoupling.Set(M8000MultiChannelCouplingE.NONe);
		}

		/// <summary>
		/// Noise module specific command
		/// </summary>
		/// <returns></returns>
		public static IM8000CouplingChannel GetCoupleChannelCandidate(this IM8000CouplingChannel channel)
		{
			// The double cast goes through object, so a returned channel that is not
			// IM8000CouplingChannel raises InvalidCastException, while null passes through as
			// null.
			return (IM8000CouplingChannel)(object)GetChannelCouplingCandidate(channel);
		}

		/// <summary>
		/// Noise module specific command
		/// </summary>
		/// <returns></returns>
		public static int GetChannelNumber(this IM8000CouplingChannel channel)
		{
			// For an identifier like "<module>.DataOut3", the second dot-separated segment is
			// "DataOut3" and removing "DataOut" leaves 3; an identifier with no dot or a
			// non-numeric rest throws.
			return int.Parse(channel.Identifier.Split('.')[1].Replace("DataOut", ""));
		}

		/// <summary>
		/// Noise module specific command
		/// </summary>
		/// <returns></returns>
		public static VFAgM8000Channel GetChannelCouplingCandidate(this IM8000CouplingChannel channel)
		{
			if (channel == null)
				return null;

			var newIdentifier = channel.Identifier.Replace(channel.CouplingModule.Identifier, "");
			var noOfNoiseModuleChannels = (channel as VFAgM8000Channel).System
				.GetAllChannels<IM8000CouplingChannel>().Where(x => x.Identifier.Contains(channel.CouplingModule.Identifier)).ToList().Count;
			// Only the last character is parsed, so the number must be a single digit.
			var channelNumber = int.Parse(newIdentifier.Last().ToString());

			if (noOfNoiseModuleChannels == 2)
			{
				if (channelNumber == 1)
					return channel.CouplingModule.GetDataOutChannel(4);
				else
					return channel.CouplingModule.GetDataOutChannel(1);
			}
			else if (noOfNoiseModuleChannels == 4)
			{
				// On a four-channel module the partner is the other channel of the same pair: 1↔2,
				// 3↔4.
				if (channelNumber == 1)
					return channel.CouplingModule.GetDataOutChannel(2);
				else if (channelNumber == 2)
					return channel.CouplingModule.GetDataOutChannel(1);
				else if (channelNumber == 3)
					return channel.CouplingModule.GetDataOutChannel(4);
				else if (channelNumber == 4)
					return channel.CouplingModule.GetDataOutChannel(3);
			}

			// Other channel counts, or numbers outside 1 to 4 on a four-channel module, give null.
			return null;
		}

		/// <summary>
		/// Noise module specific command
		/// </summary>
		public static void SetChannelCoupling(this IM8000CouplingChannel channel, M8000MultiChannelCouplingE coupling)
		{
			channel.ChannelCoupling.Set(coupling);
		}
	}
}
