namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The SCPI parameters of one location (a module or a channel, such as 'M1.DataOut1') of an M8000 system.
	/// </summary>
	public class M8000ScpiWrapperGroup
	{
		public M8000ScpiWrapperGroup( VFAgM8000 system, string identifier )
		{
			System = system;
			Identifier = identifier;
		}

		public VFAgM8000 System { get; }

		public string Identifier { get; }

		/// <summary>
		/// Collects the following commands to the system until ExecuteTransaction.
		/// </summary>
		public void BeginTransaction()
		{
			System.BeginTransaction();
		}

		/// <summary>
		/// Sends the collected commands.
		/// </summary>
		public void ExecuteTransaction()
		{
			System.ExecuteTransaction();
		}
	}
}
