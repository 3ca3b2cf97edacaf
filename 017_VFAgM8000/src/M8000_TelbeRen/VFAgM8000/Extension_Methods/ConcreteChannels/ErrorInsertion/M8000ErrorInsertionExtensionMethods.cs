namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Error insertion of a data output.
	/// </summary>
	public static class M8000ErrorInsertionExtensionMethods
	{
		public static void InsertSingleBitError(this IM8000ErrorInsertion channel)
		{
			channel.ErrorInsertionChannel.InsertSingleBitError.Invoke();
		}
	}
}
