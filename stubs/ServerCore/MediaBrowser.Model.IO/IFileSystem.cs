// Stand-in for the server core: file system access.
using System;
using System.Collections.Generic;

namespace MediaBrowser.Model.IO
{
    public interface IFileSystem
    {
        void CreateDirectory(string path);

        string GetDirectoryName(string path);

        void CopyFile(string source, string target, bool overwrite);

        bool SupportsPathNatively(string path);

        string GetValidFilename(string filename);

        IEnumerable<FileSystemMetadata> GetFiles(string path);

        /// <summary>The file or folder at the path; Exists is false when there is none.</summary>
        FileSystemMetadata GetFileSystemInfo(string path);

        DateTimeOffset GetLastWriteTimeUtc(FileSystemMetadata info);

        DateTimeOffset GetLastWriteTimeUtc(string path, bool fileExists);

        /// <summary>The files of the folder with one of the extensions (all when null).</summary>
        IEnumerable<FileSystemMetadata> GetFiles(string path, string[] extensions, bool enableCaseSensitiveExtensions, bool recursive);

        global::System.IO.Stream GetFileStream(string path, FileOpenMode mode, FileAccessMode access, FileShareMode share, FileOpenOptions fileOpenOptions = FileOpenOptions.None);

        global::System.IO.Stream GetFileStream(string path, FileOpenMode mode, FileAccessMode access, FileShareMode share, int bufferSize, FileOpenOptions fileOpenOptions);

        /// <summary>The file at the path (Length set); Exists is false when there is none.</summary>
        FileSystemMetadata GetFileInfo(string path);

        global::System.IO.Stream GetFileStream(string path, FileOpenMode mode, FileAccessMode access, FileShareMode share, bool isAsync);

        void DeleteFile(string path);

        void DeleteDirectory(string path, bool recursive);

        bool FileExists(string path);

        bool DirectoryExists(string path);

        /// <summary>The files of a folder; a folder that does not exist throws DirectoryNotFoundException.</summary>
        IEnumerable<FileSystemMetadata> GetFiles(string path, bool recursive);

        global::System.IO.Stream OpenRead(string path);

        global::System.Threading.Tasks.Task<string> ReadAllTextAsync(string path, global::System.Text.Encoding encoding, global::System.Threading.CancellationToken cancellationToken);

        global::System.Threading.Tasks.Task WriteAllTextAsync(string path, string text, global::System.Text.Encoding encoding, global::System.Threading.CancellationToken cancellationToken);

        /// <summary>Lets the owner run the file (on systems with permission bits).</summary>
        void SetExecutable(string path);
    }
}
