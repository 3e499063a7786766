// Stand-in for the server core: a file as the file system lists it.
using System;

namespace MediaBrowser.Model.IO
{
    public class FileSystemMetadata
    {
        public string FullName { get; set; }

        public string Name { get; set; }

        public string Extension { get; set; }

        public bool Exists { get; set; }

        public long Length { get; set; }

        public DateTimeOffset LastWriteTimeUtc { get; set; }

        public DateTimeOffset CreationTimeUtc { get; set; }
    }
}
