// Stand-in for the server core: IFileSystem over System.IO.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MediaBrowser.Model.IO
{
    /// <summary>
    /// Implements the file system interface directly over System.IO, turning FileInfo and
    /// DirectoryInfo into FileSystemMetadata. The three GetFiles overloads differ. The plain one
    /// yields nothing for a missing folder and fills only names. The recursive one throws there and
    /// sets Length. The extension one compares against FileInfo.Extension, so entries need their
    /// dot, as in ".mkv". GetFileStream casts the mode, access and share enums by value onto
    /// FileMode, FileAccess and FileShare, with a 4096-byte buffer unless one is given.
    /// GetValidFilename swaps each listed character or control code for a space, so "a:b" becomes
    /// "a b".
    /// </summary>
    public class ManagedFileSystem : IFileSystem
    {
        // Names that are invalid on any platform the server runs on, not only this one.
        private static readonly char[] InvalidFilenameChars = "\"<>|:*?\\/".ToCharArray().Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

        public void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public string GetDirectoryName(string path) => Path.GetDirectoryName(path);

        public void CopyFile(string source, string target, bool overwrite) => File.Copy(source, target, overwrite);

        public bool SupportsPathNatively(string path) => !path.Contains("://", StringComparison.Ordinal);

        public string GetValidFilename(string filename)
        {
            var chars = filename.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(InvalidFilenameChars, chars[i]) != -1)
                {
                    chars[i] = ' ';
                }
            }

            return new string(chars);
        }

        public FileSystemMetadata GetFileSystemInfo(string path)
        {
            FileSystemInfo info = Directory.Exists(path) ? new DirectoryInfo(path) : new FileInfo(path);
            return new FileSystemMetadata { FullName = info.FullName, Name = info.Name, Extension = info.Extension, Exists = info.Exists, LastWriteTimeUtc = info.Exists ? info.LastWriteTimeUtc : default };
        }

        public DateTimeOffset GetLastWriteTimeUtc(FileSystemMetadata info) => info.LastWriteTimeUtc;

        public DateTimeOffset GetLastWriteTimeUtc(string path, bool fileExists) => File.GetLastWriteTimeUtc(path);

        public IEnumerable<FileSystemMetadata> GetFiles(string path, string[] extensions, bool enableCaseSensitiveExtensions, bool recursive)
        {
            var comparison = enableCaseSensitiveExtensions ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return new DirectoryInfo(path).EnumerateFiles("*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .Where(f => extensions == null || extensions.Any(e => string.Equals(e, f.Extension, comparison)))
                .Select(f => new FileSystemMetadata { FullName = f.FullName, Name = f.Name, Extension = f.Extension, Exists = true, LastWriteTimeUtc = f.LastWriteTimeUtc, CreationTimeUtc = f.CreationTimeUtc });
        }

        public IEnumerable<FileSystemMetadata> GetFiles(string path)
        {
            if (!Directory.Exists(path))
            {
                return Enumerable.Empty<FileSystemMetadata>();
            }

            return new DirectoryInfo(path).EnumerateFiles().Select(f => new FileSystemMetadata { FullName = f.FullName, Name = f.Name, Extension = f.Extension });
        }

        public Stream GetFileStream(string path, FileOpenMode mode, FileAccessMode access, FileShareMode share, FileOpenOptions fileOpenOptions = FileOpenOptions.None)
        {
            return GetFileStream(path, mode, access, share, 4096, fileOpenOptions);
        }

        public Stream GetFileStream(string path, FileOpenMode mode, FileAccessMode access, FileShareMode share, int bufferSize, FileOpenOptions fileOpenOptions)
        {
            var options = ((fileOpenOptions & FileOpenOptions.Asynchronous) != 0 ? FileOptions.Asynchronous : FileOptions.None)
                | ((fileOpenOptions & FileOpenOptions.SequentialScan) != 0 ? FileOptions.SequentialScan : FileOptions.None);
            return new FileStream(path, (FileMode)mode, (FileAccess)access, (FileShare)share, bufferSize, options);
        }

        public Stream GetFileStream(string path, FileOpenMode mode, FileAccessMode access, FileShareMode share, bool isAsync)
        {
            return GetFileStream(path, mode, access, share, isAsync ? FileOpenOptions.Asynchronous : FileOpenOptions.None);
        }

        public FileSystemMetadata GetFileInfo(string path)
        {
            var info = new FileInfo(path);
            return new FileSystemMetadata
            {
                FullName = info.FullName,
                Name = info.Name,
                Extension = info.Extension,
                Exists = info.Exists,
                Length = info.Exists ? info.Length : 0,
                LastWriteTimeUtc = info.Exists ? info.LastWriteTimeUtc : default,
                CreationTimeUtc = info.Exists ? info.CreationTimeUtc : default,
            };
        }

        public void DeleteFile(string path) => File.Delete(path);

        public void DeleteDirectory(string path, bool recursive) => Directory.Delete(path, recursive);

        public bool FileExists(string path) => File.Exists(path);

        public bool DirectoryExists(string path) => Directory.Exists(path);

        public IEnumerable<FileSystemMetadata> GetFiles(string path, bool recursive)
        {
            return Directory.EnumerateFiles(path, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .Select(f => new FileInfo(f))
                .Select(f => new FileSystemMetadata { FullName = f.FullName, Name = f.Name, Extension = f.Extension, Exists = true, Length = f.Length })
                .ToList();
        }

        public Stream OpenRead(string path) => File.OpenRead(path);

        public global::System.Threading.Tasks.Task<string> ReadAllTextAsync(string path, global::System.Text.Encoding encoding, global::System.Threading.CancellationToken cancellationToken) => File.ReadAllTextAsync(path, encoding, cancellationToken);

        public global::System.Threading.Tasks.Task WriteAllTextAsync(string path, string text, global::System.Text.Encoding encoding, global::System.Threading.CancellationToken cancellationToken) => File.WriteAllTextAsync(path, text, encoding, cancellationToken);

        public void SetExecutable(string path)
        {
            if (!OperatingSystem.IsWindows())
            {
                File.SetUnixFileMode(path, File.GetUnixFileMode(path) | UnixFileMode.UserExecute | UnixFileMode.GroupExecute | UnixFileMode.OtherExecute);
            }
        }

    }
}
