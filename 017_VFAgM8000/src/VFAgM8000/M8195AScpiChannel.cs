namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI wrapper of an M8195A output: the same commands as the M8196A's.
	/// </summary>
	public class M8195AScpiChannel : M8196AScpiChannel
	{
		public M8195AScpiChannel( VFAgM8000 system, string identifier ) : base( system, identifier )
		{
		}
	}
}
