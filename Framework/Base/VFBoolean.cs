namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named boolean setting.
    /// </summary>
    public class VFBoolean : VFParameter<bool>
    {
        public VFBoolean(string name, bool value) : base(name, value)
        {
        }
    }
}
