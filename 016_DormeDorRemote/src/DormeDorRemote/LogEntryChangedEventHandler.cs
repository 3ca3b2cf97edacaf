using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// The logEntry changed event handler
    /// </summary>
    public delegate void LogEntryChangedEventHandler(VFLogEntry logEntry);
}
