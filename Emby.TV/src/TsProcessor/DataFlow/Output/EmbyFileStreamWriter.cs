/*
 * Opens the output file through the injected IFileSystem instead of the base class's direct file
 * call.
 */
#pragma warning disable CS1591

using System.IO;
using MediaBrowser.Model.IO;

namespace Emby.TV.TsProcessor.DataFlow.Output
{
    public class EmbyFileStreamWriter : FileStreamWriter
    {
        private readonly IFileSystem fileSystem;

        public EmbyFileStreamWriter(TsProcessor.Decoding.DecodingContext decodingContext, string fileName,
            bool overwriteExisting, IFileSystem fileSystem)
            : base(decodingContext, fileName, overwriteExisting)
        {
            this.fileSystem = fileSystem;
        }

        protected override Stream OpenStreamCore(string fileName)
        {
            // Create mode replaces any existing file, and read sharing lets others open the file
            // while it is being written.
            return fileSystem.GetFileStream(fileName, FileOpenMode.Create, FileAccessMode.Write,
                FileShareMode.Read, FileOpenOptions.Asynchronous);
        }
    }
}
