namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named integer setting.
    /// </summary>
    public class VFInteger : VFParameter<int>
    {
        public VFInteger(string name, int value) : base(name, value)
        {
        }
    }
}
