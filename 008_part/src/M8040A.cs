/*
 * Defines an M8040A instrument over VFAgM8000 with its accepted module types, offline option and
 * identifier strings, and a trigger-channel mapping; a separate creator builds and initializes it.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
	public class M8040A : VFAgM8000
	{
		protected override IEnumerable<Type> SupportedModuleTypes { get; } = new List<Type>()
		{
			typeof(M8045AModule),
			typeof(M8046AModule),
			typeof(M8047AModule),
			typeof(M8194AModule),
			typeof(M8195AModule),
            typeof(M8196AModule),
			typeof(M8054AModule),
		};
		/// <summary>
		/// Slot M4 reuses the M8046A options, as M2 does.
		/// </summary>
		protected override string OfflineOptions { get; } = $"(M1-{M8045AModule.OfflineOptions})(M2-{M8046AModule.OfflineOptions})(M3-{M8195AModule.OfflineOptions})(M4-{M8046AModule.OfflineOptions})";
		/// <summary>
		/// Each "ModuleID." prefix becomes its slot name, so M8045A identifiers read "M1.".
		/// </summary>
		protected override string OfflineIdentifiers { get; } = $"({M8045AModule.OfflineIdentifiers.Replace("ModuleID.", "M1.")},{M8046AModule.OfflineIdentifiers.Replace("ModuleID.", "M2.")},{M8195AModule.OfflineIdentifiers.Replace("ModuleID.", "M3.")},{M8046AModule.OfflineIdentifiers.Replace("ModuleID.", "M4.")},)";

		public M8040A() : base("Keysight M8040A J-BERT")
		{
		}

		public override string GetTriggerInputSequenceChannelName(string channelIdentifier, string triggerHardwareIdentifier)
		{
			triggerHardwareIdentifier = RemoveModuleFromIdentifer(triggerHardwareIdentifier);

			// Only the last character counts, so "Ch11" acts as channel 1 and "Ch12" as channel 2.
			if (channelIdentifier.EndsWith("1"))
				return triggerHardwareIdentifier;
			// Channel 2 uses the other trigger of the A/B pair: "TrigA" gives "TrigB".
			if (channelIdentifier.EndsWith("2"))
			{
				if (triggerHardwareIdentifier.EndsWith("A"))
					return ReplaceLastCharacter(triggerHardwareIdentifier,'B');
				if (triggerHardwareIdentifier.EndsWith("B"))
					return ReplaceLastCharacter(triggerHardwareIdentifier, 'A');

				throw new NotImplementedException("Unknown trigger channel " + triggerHardwareIdentifier);
			}
			throw new NotImplementedException("Unsupported channel number " + channelIdentifier);

			// Drops the last character and appends replaceWith; an empty input makes Substring
			// throw.
			string ReplaceLastCharacter(string input, char replaceWith)
			{
				return input = input.Substring(0, input.Length - 1) + replaceWith;
			}
		}
	}

	public class VFInstanceCreator : VFComponent
	{
		public override IVFComponentClass CreateInstance()
		{
			M8040A m8040A = new M8040A();
			// OnCreate runs before the instance is returned, so callers get it initialized.
			m8040A.OnCreate();
			return m8040A;
		}
	}

}
