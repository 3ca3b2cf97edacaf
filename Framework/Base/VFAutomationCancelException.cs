namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// An automated test run stopped because the user cancelled it.
    /// </summary>
    public class VFAutomationCancelException : VFAutomationException
    {
        public VFAutomationCancelException(string message) : base(message)
        {
        }
    }
}
