/*
 * A channel type whose only member is a constructor that passes the module and the identifier to
 * the base channel.
 */
namespace TelbeRen.DormeDor.Instruments
{
    #region VFAgM8000SimulationChannel
    public class VFAgM8000SimulationChannel : VFAgM8000Channel
    {
        public VFAgM8000SimulationChannel(M8000Module module, string identifier)
            : base(module, identifier)
        { }
    }
    #endregion
}
