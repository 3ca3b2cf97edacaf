namespace TelbeRen.DormeDor.VisaInstrumentBase
{
    /// <summary>
    /// A directory listing of an instrument: the space used and the entries.
    /// </summary>
    public class DirectoryParameter
    {
        public long UsedSpace;
        public FileParameter[] Files;
    }
}
