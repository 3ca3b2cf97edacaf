namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named boolean setting.
    /// </summary>
    public class VFBoolean
    {
        public VFBoolean(string name, bool value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public bool Value { get; set; }
    }
}
