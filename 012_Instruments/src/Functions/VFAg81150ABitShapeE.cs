namespace TelbeRen.DormeDor.Instruments.Functions
{
    /// <summary>
    /// Bit shape of the 81150A pattern (:DIG:SIGN:FORM NRZ|USER; RZ is a user shape).
    /// </summary>
    public enum VFAg81150ABitShapeE
    {
        NRZ,
        RZ,
        User
    }
}
