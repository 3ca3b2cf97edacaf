namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named boolean setting.
    /// </summary>
    public class VFBoolean : VFObject
    {
        public VFBoolean(string name, bool value) : base(name)
        {
            Value = value;
        }

        public bool Value { get; set; }
    }
}
