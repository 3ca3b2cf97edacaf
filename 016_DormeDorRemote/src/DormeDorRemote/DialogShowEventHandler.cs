namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// Handler for events sent when a dialog should be shown
    /// </summary>
    /// <param name="sender">The source of the event</param>
    /// <param name="dialogInformation">The information about the dialog</param>
    public delegate void DialogShowEventHandler(object sender, VFDialogInformation dialogInformation);
}
