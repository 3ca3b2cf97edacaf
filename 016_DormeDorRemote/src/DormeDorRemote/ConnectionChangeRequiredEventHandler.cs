using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// The event sent when a new connection is required to be connected and formed
    /// </summary>
    public delegate void ConnectionChangeRequiredEventHandler(VFConnectionSetup connection);
}
