/*
 * Writes the output file through the injected file system rather than FileStream, leaving the base
 * class's overwrite check and packet writing unchanged.
 */
using System.IO;
using Emby.TV.Dtv.Model.Decoding;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Output.File
{
    public class EmbyFileStreamWriter : FileStreamWriter
    {
        private readonly IFileSystem fileSystem;

        public EmbyFileStreamWriter(IServiceRoot serviceRoot, ILogger logger, DecodingContext decodingContext, string fileName, bool overwriteExisting, IFileSystem fileSystem)
            : base(serviceRoot, decodingContext, fileName, overwriteExisting, logger)
        {
            this.fileSystem = fileSystem;
        }

        /// <summary>
        /// Creates the file for writing while still letting readers open it, so the file can be
        /// read as it grows.
        /// </summary>
        protected override Stream OpenStreamCore(string fileName)
        {
            return fileSystem.GetFileStream(fileName, FileOpenMode.Create, FileAccessMode.Write, FileShareMode.Read);
        }
    }
}
