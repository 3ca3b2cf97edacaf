/*
 * Declares the operations on an instrument's mass memory: listing a directory into a
 * DirectoryParameter, reading and setting the default directory, creating and deleting directories
 * and files, copying and moving, and checking whether a file exists.
 */
using System.IO;
using TelbeRen.DormeDor.VisaInstrumentBase;

namespace TelbeRen.DormeDor.InstrumentBase
{
    /// <summary>
    /// The file system of an instrument (its mass memory).
    /// </summary>
    public interface IVFFileHandler
    {
        DirectoryParameter GetDirectoryContent(string path);
        string GetDefaultDirectory();
        void SetDefaultDirectory(string path);
        void CreateDirectory(string path);
        void DeleteDirectory(string path);
        /// <summary>
        /// The flag is passed through with the copy or move request and is the only option either
        /// call takes.
        /// </summary>
        void CopyFile(string source, string destination, bool enableOverride);
        void MoveFile(string source, string destination, bool enableOverride);
        void DeleteFile(string filename);
        void CreateFile(string filename, string content);
        void CreateFile(string filename, Stream stream);
        /// <summary>
        /// Content can travel as a string, handed back through an out parameter, or through a
        /// Stream that the caller supplies.
        /// </summary>
        void GetFileContent(string filename, out string content);
        void GetFileContent(string filename, Stream stream);
        bool CheckFileExists(string filename);
    }
}
