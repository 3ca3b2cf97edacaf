namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named whole-number setting, with its limits when given.
    /// </summary>
    public class VFInteger : VFParameter<int>
    {
        public VFInteger(string name, int value) : this(name, value, int.MinValue, int.MaxValue)
        {
        }

        public VFInteger(string name, int value, int min, int max) : base(name, value)
        {
            MinLimit = min;
            MaxLimit = max;
        }

        public int MinLimit { get; }

        public int MaxLimit { get; }
    }
}
