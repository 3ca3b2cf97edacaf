/*
 * Extension methods that reach IM8000DeEmphasis's DeEmphasisChannel. The cursor getters hand back
 * the numbered parameter object itself, so callers get or set it and read its range there. The
 * unit methods call Get or Set on the shared unit parameter directly.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// De-emphasis cursors and their unit.
	/// </summary>
	public static class M8000DeEmphasisExtensionMethods
	{
		/// <summary>
		/// Pre-cursor 1 or 2.
		/// </summary>
		public static IInstrumentParameterWithRange<double> GetPreCursor(this IM8000DeEmphasis channel, int preCursor)
		{
			// Example: GetPreCursor(channel, 2) returns DeEmphasisPreCursor2; 0 or 3 throws
			// ArgumentOutOfRangeException before the channel is touched.
			switch (preCursor)
			{
				case 1: return channel.DeEmphasisChannel.DeEmphasisPreCursor1;
				case 2: return channel.DeEmphasisChannel.DeEmphasisPreCursor2;
				default: throw new System.ArgumentOutOfRangeException("preCursor", preCursor, "Valid range is 1 - 2.");
			}
		}

		/// <summary>
		/// Post-cursor 1 to 5.
		/// </summary>
		public static IInstrumentParameterWithRange<double> GetPostCursor(this IM8000DeEmphasis channel, int postCursor)
		{
			// Only 1 to 5 map to a cursor; 6 throws ArgumentOutOfRangeException with the valid
			// range in its message.
			switch (postCursor)
			{
				case 1: return channel.DeEmphasisChannel.DeEmphasisPostCursor1;
				case 2: return channel.DeEmphasisChannel.DeEmphasisPostCursor2;
				case 3: return channel.DeEmphasisChannel.DeEmphasisPostCursor3;
				case 4: return channel.DeEmphasisChannel.DeEmphasisPostCursor4;
				case 5: return channel.DeEmphasisChannel.DeEmphasisPostCursor5;
				default: throw new System.ArgumentOutOfRangeException("postCursor", postCursor, "Valid range is 1 - 5.");
			}
		}

		public static M8000DeEmphasisUnitE GetDeEmphasisUnit(this IM8000DeEmphasis channel)
		{
			return channel.DeEmphasisChannel.DeEmphasisUnit.Get();
		}

		public static void SetDeEmphasisUnit(this IM8000DeEmphasis channel, M8000DeEmphasisUnitE unit)
		{
			channel.DeEmphasisChannel.DeEmphasisUnit.Set(unit);
		}
	}
}
