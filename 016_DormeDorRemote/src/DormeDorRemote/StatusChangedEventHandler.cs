namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// Event handler for status changed event
    /// </summary>
    /// <param name="sender">The source of the event</param>
    /// <param name="description">The description of the status change</param>
    public delegate void StatusChangedEventHandler(object sender, string description);
}
