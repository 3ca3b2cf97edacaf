namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// Handler for log changed events
    /// </summary>
    /// <param name="logEntry">The string of the entry just added</param>
    public delegate void LogChangedEventHandler(string logEntry);
}
