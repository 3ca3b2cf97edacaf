/*
 * Carries the description of a dialog as event data: its type, text, image, buttons, default
 * result, input text and parameters, plus the Form that shows it.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelbeRen.DormeDor.DormeDorRemote
{
    public class VFDialogInformation : EventArgs
    {
        public VFDialogE DialogType;

        public String DialogText = "";

        [Obsolete("It is recommended to use DialogImageData instead", false)]
        public String DialogImage = "";

        public Bitmap DialogImageData;

        public DialogResult DefaultDialogResult = DialogResult.OK;
        public MessageBoxButtons Buttons;
        public String[] ButtonText = { "Ok" };

        public Form Dialog;

        /// <summary>
        /// Reads and writes go straight through to Dialog, so Dialog must be assigned before use or
        /// access throws NullReferenceException.
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                return Dialog.DialogResult;
            }

            set
            {
                Dialog.DialogResult = value;
            }
        }
        public String InputText = "";

        public VFValue[] Parameters;
    }
}
