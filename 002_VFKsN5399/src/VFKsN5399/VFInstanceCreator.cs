/*
 * Factory whose CreateInstance override returns a new VFKsN5399 object on every call.
 */
using TelbeRen.DormeDor.Base;
namespace TelbeRen.DormeDor.Instruments {
	public class VFInstanceCreator : VFComponent {
		public override IVFComponentClass CreateInstance() {
			return new VFKsN5399();
		}
	}
}
