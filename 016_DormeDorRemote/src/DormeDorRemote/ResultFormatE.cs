namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// The format of the result
    /// </summary>
    public enum ResultFormatE
    {
        /// <summary>
        /// The initial version standard
        /// </summary>
        Version1,

        /// <summary>
        /// The version 2 standard
        /// </summary>
        Version2
    }
}
