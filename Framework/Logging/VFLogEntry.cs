namespace TelbeRen.DormeDor.Logging
{
    /// <summary>
    /// An entry of DormeDor's log, as the remote interface (016) hands it to its clients.
    /// </summary>
    public class VFLogEntry
    {
    }
}
