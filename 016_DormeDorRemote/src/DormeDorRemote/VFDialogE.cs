namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// Specifies the various dialog forms
    /// </summary>
    public enum VFDialogE
    {
        /// <summary>
        /// A general form
        /// </summary>
        Form,

        /// <summary>
        /// A MessageBox form
        /// </summary>
        MessageBox,

        /// <summary>
        /// Connection dialog
        /// </summary>
        ConnectionDialog,

        /// <summary>
        /// Dialog asking for information
        /// </summary>
        UserInformationDialog,

        /// <summary>
        /// Asking the user to make a decision
        /// </summary>
        UserDecisionDialog,

        /// <summary>
        /// Show  information
        /// </summary>
        InfoDialog,

        /// <summary>
        /// Asking the user to input some information
        /// </summary>
        UserInputDialog,

        /// <summary>
        /// Dialog that asks the user to set up parameters
        /// </summary>
        ParameterSetUpDialog
    }
}
