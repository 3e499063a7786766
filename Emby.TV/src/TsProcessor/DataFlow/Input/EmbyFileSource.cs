/*
 * Reads a transport stream input file through the injected file system instead of direct file
 * access, keeping the base file source's buffering and batching.
 */
using System.IO;
using MediaBrowser.Model.IO;

namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public class EmbyFileSource : FileSource
    {
        private readonly IFileSystem fileSystem;

        public EmbyFileSource(string fileName, IFileSystem fileSystem, int bufferSize = DefaultBufferSize, int minimumReadSize = DefaultMinimumReadSize)
            : base(fileName, bufferSize, minimumReadSize)
        {
            this.fileSystem = fileSystem;
        }

        /// <summary>
        /// Opened read-only while still letting other readers open the file.
        /// </summary>
        protected override Stream OpenStreamCore(string fileName)
        {
            return fileSystem.GetFileStream(fileName, FileOpenMode.Open, FileAccessMode.Read, FileShareMode.Read);
        }
    }
}
