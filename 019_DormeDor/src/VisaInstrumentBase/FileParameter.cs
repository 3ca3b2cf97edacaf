namespace TelbeRen.DormeDor.VisaInstrumentBase
{
    /// <summary>
    /// An entry of a DirectoryParameter: a file or a directory.
    /// </summary>
    public class FileParameter
    {
        public string Name;
        public long Size;
        public FileParameterE FileType;
    }
}
