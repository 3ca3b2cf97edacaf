namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named string setting.
    /// </summary>
    public class VFString : VFObject
    {
        public VFString(string name, string value) : base(name)
        {
            Value = value;
        }

        public string Value { get; set; }
    }
}
