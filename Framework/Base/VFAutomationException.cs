namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// An error that stops an automated test run.
    /// </summary>
    public class VFAutomationException : VFException
    {
        public VFAutomationException(string message) : base(message)
        {
        }
    }
}
