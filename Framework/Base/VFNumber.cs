namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Numbers that stand for a table entry that is not a measured value (compared with == and Equals, so not NaN).
    /// </summary>
    public static class VFNumber
    {
        public const double NotApplicable = -1.0E300;
        public const double Invalid = -2.0E300;
        public const double EmptyString = -3.0E300;
    }
}
