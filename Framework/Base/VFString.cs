namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named string setting.
    /// </summary>
    public class VFString : VFParameter<string>
    {
        public VFString(string name, string value) : base(name, value)
        {
        }
    }
}
