using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Creates the J-BERT facade of an M8020A for the DormeDor host (internal: the M8020A and M8040A plug-ins that
	/// build on this library have their own creators).
	/// </summary>
	internal class VFInstanceCreator : VFComponent
	{
		public override IVFComponentClass CreateInstance()
		{
			VFAgM8000JBert jbert = new VFAgM8000JBert();
			jbert.OnCreate();
			return jbert;
		}
	}
}
