namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named string setting.
    /// </summary>
    public class VFString
    {
        public VFString(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; set; }
    }
}
