using System;
using System.IO;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Questions to the user. Without a user at hand (a host run from the command line), a message is printed with the
    /// option given as default, and that option is the answer.
    /// </summary>
    public class UserInteraction
    {
        public enum ResultE
        {
            Yes,
            No,
            Cancel,
            OK
        }

        public enum OptionsE
        {
            YesNoCancel,
            OK
        }

        public enum IconE
        {
            Question,
            Error
        }

        public enum DefaultOptionE
        {
            Option1
        }

        private readonly TextWriter m_Output;

        public UserInteraction(TextWriter output)
        {
            m_Output = output;
        }

        public ResultE ShowMessage(string text, string caption, OptionsE options, IconE icon, DefaultOptionE defaultOption)
        {
            // the answers that the options offer, in their order
            ResultE[] answers = options == OptionsE.OK ? new[] { ResultE.OK } : new[] { ResultE.Yes, ResultE.No, ResultE.Cancel };
            ResultE answer = answers[(int)defaultOption];
            m_Output.WriteLine(icon + " " + caption + ": " + text.Replace("\n", " ") + " -> " + answer);
            return answer;
        }

        /// <summary>A message with the first option as default, through the host's UserInteraction.</summary>
        public static ResultE ShowMessage(string text, string caption, OptionsE options, IconE icon)
        {
            return Services.UserInteraction.ShowMessage(text, caption, options, icon, DefaultOptionE.Option1);
        }

        /// <summary>
        /// Asks the user to connect the setup as the connection describes, through the host's UserInteraction; OK when
        /// done, Cancel (when offered) to stop.
        /// </summary>
        public static ResultE ShowConnection(VFConnectionSetup connection, string caption = null, string text = "",
            bool saveLastUserDecision = false, string[] buttonTexts = null, bool cancelVisible = true)
        {
            return Services.UserInteraction.ShowConnectionDialog(connection, caption, text, saveLastUserDecision, buttonTexts, cancelVisible);
        }

        /// <summary>
        /// Prints the connection's name, instructions, image and drawing with the answers offered, and answers OK (the
        /// default). A host that asks a user overrides it.
        /// </summary>
        public virtual ResultE ShowConnectionDialog(VFConnectionSetup connection, string caption, string text,
            bool saveLastUserDecision, string[] buttonTexts, bool cancelVisible)
        {
            string answers = buttonTexts != null ? string.Join("/", buttonTexts) : cancelVisible ? "OK/Cancel" : "OK";
            m_Output.WriteLine("Connection " + (caption ?? connection.Name) + ": " + connection.Description + text
                + " [image " + connection.ImagePath + ", " + connection.Objects.Count + " drawing objects] (" + answers + ") -> " + ResultE.OK);
            return ResultE.OK;
        }
    }
}
