namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// What the running program is; the drivers name their files on an instrument after its product group.
    /// </summary>
    public static class ProgramInformation
    {
        public static string ProductGroup { get; set; } = "DormeDor";

        /// <summary>The standard the program tests to (the host sets it); its procedures' images are kept under its name.</summary>
        public static string Standard { get; set; } = "";
    }
}
