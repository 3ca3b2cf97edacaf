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
            Cancel
        }

        public enum OptionsE
        {
            YesNoCancel
        }

        public enum IconE
        {
            Question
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
            ResultE[] answers = { ResultE.Yes, ResultE.No, ResultE.Cancel };
            ResultE answer = answers[(int)defaultOption];
            m_Output.WriteLine(icon + " " + caption + ": " + text.Replace("\n", " ") + " -> " + answer);
            return answer;
        }
    }
}
