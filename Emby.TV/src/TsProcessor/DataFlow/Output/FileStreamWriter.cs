/*
 * Writes transport stream packets' raw bytes one after another to a file. OpenOutput must run
 * first to create the stream. ProcessPackets and ProcessPacket then append, and CloseOutput or
 * Dispose releases it; calling either of these again does nothing further.
 */
#pragma warning disable CS1591

using Emby.TV.TsProcessor.Decoding;
using Emby.TV.TsProcessor.Model.Packets;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.DataFlow.Output
{
    public class FileStreamWriter : IStreamTarget, IFileWriter
    {
        private readonly DecodingContext decodingContext;
        private readonly string targetFileName;
        private readonly bool overwriteExisting;

        private Stream stream;

        public FileStreamWriter(DecodingContext decodingContext, string fileName, bool overwriteExisting)
        {
            this.decodingContext = decodingContext;
            targetFileName = fileName;
            this.overwriteExisting = overwriteExisting;
        }

        public Stream Stream => stream;

        /// <summary>
        /// Each write is awaited before the next starts, so packets land in the file in group
        /// order.
        /// </summary>
        public async Task ProcessPackets(TsPacketGroup tsPackets)
        {
            for (var i = 0; i < tsPackets.Count; i++)
            {
                var tsPacket = tsPackets[i];
                await ProcessPacket(tsPacket).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Writes exactly TsPacketSize bytes from the start of RawData, so RawData must be at least
        /// that long.
        /// </summary>
        public Task ProcessPacket(TsPacket tsPacket)
            => stream.WriteAsync(tsPacket.RawData, 0, decodingContext.TsPacketSize);

        public Task OpenOutput()
        {
            // An existing file is deleted when overwriteExisting is set; otherwise the call throws
            // IOException before any stream is opened.
            if (File.Exists(targetFileName))
            {
                if (overwriteExisting)
                {
                    File.Delete(targetFileName);
                }
                else
                {
                    throw new IOException(string.Format("{0} Target file already exists.", nameof(FileStreamWriter)));
                }
            }

            stream = OpenStreamCore(targetFileName);
            return Task.CompletedTask;
        }

        public void CloseOutput()
        {
            stream?.Dispose();
            stream = null;
        }

        public void Dispose()
        {
            stream?.Dispose();
            stream = null;
        }

        /// <summary>
        /// Subclasses override this to open the file another way.
        /// </summary>
        protected virtual Stream OpenStreamCore(string fileName) => File.OpenWrite(fileName);
    }
}
