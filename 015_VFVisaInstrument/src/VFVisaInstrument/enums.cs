namespace TelbeRen.DormeDor.Instruments
{

    /// <summary> Burst mode signal route. </summary>
    public enum BurstModeE
    {
        /// <summary>
        /// These names are sent verbatim by SetBurstMode, so renaming them changes the command.
        /// </summary>
        TRIGgered = 0, GATed = 1
    };

}
