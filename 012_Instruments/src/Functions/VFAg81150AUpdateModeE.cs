namespace TelbeRen.DormeDor.Instruments.Functions
{
    /// <summary>
    /// When the 81150A takes over a changed pattern (:DIG:UPD OFF|ON|ONCE).
    /// </summary>
    public enum VFAg81150AUpdateModeE
    {
        Off,
        On,
        Once
    }
}
