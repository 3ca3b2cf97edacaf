namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000Pam4ModuleExtensionMethods
	{
		/// <summary>
		/// Enables PAM4 for all available of the interface type
		/// </summary>
		public static void EnablePam4(this IM8000Pam4Module module)
		{
			module.BeginTransaction();

			// Channels that are not PAM4 channels are skipped. All enabling happens inside one
			// module transaction.
			foreach(VFAgM8000Channel channel in module.Channels)
			{
				if(channel is IM8000Pam4Channel pam4Channel)
				{
					pam4Channel.EnablePam4();
				}
			}

			module.ExecuteTransaction();
		}
	}
}
