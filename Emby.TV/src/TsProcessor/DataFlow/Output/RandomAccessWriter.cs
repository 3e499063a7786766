/*
 * Writes batches of transport stream packets to a file with positional writes. OpenOutput must run
 * first: it deletes an existing file or refuses it, then opens an asynchronous write handle. Each
 * ProcessPackets call gathers the packets' bytes into one write at fileOffset and then advances
 * that offset. CloseOutput, also called by Dispose, releases the handle.
 */
#pragma warning disable CS1591

using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Emby.TV.TsProcessor.Decoding;
using Emby.TV.TsProcessor.Model.Packets;
using Microsoft.Win32.SafeHandles;

namespace Emby.TV.TsProcessor.DataFlow.Output
{
    /// <summary>
    /// Writes each batch with one gathered positional write at a tracked offset.
    /// </summary>
    public class RandomAccessWriter : IFileWriter
    {
        private readonly DecodingContext decodingContext;
        private readonly string targetFileName;
        private readonly bool overwriteExisting;
        private SafeFileHandle fileHandle;
        /// <summary>
        /// Starts at zero because OpenOutput creates a new, empty file; it is the only record of
        /// where the next batch belongs.
        /// </summary>
        private long fileOffset = 0;

        public RandomAccessWriter(DecodingContext decodingContext, string fileName, bool overwriteExisting)
        {
            this.decodingContext = decodingContext;
            targetFileName = fileName;
            this.overwriteExisting = overwriteExisting;
        }

        public async Task ProcessPackets(TsPacketGroup tsPackets)
        {
            // One slot per packet; an empty group gives an empty list, writes nothing and leaves
            // the offset unchanged.
            var memoryList = new ReadOnlyMemory<byte>[tsPackets.Count];
            var packetSize = decodingContext.TsPacketSize;

            int count = 0;
            for (var i = 0; i < tsPackets.Count; i++)
            {
                var tsPacket = tsPackets[i];
                // Only the first TsPacketSize bytes of each RawData are taken, so a buffer shorter
                // than that throws here.
                var memory = new ReadOnlyMemory<byte>(tsPacket.RawData, 0, packetSize);
                memoryList[i] = memory;
                count += packetSize;
            }

            // Positional writes do not move a file pointer, so fileOffset must advance by exactly
            // the bytes written, e.g. 100 packets of 188 bytes add 18800.
            await RandomAccess.WriteAsync(fileHandle, memoryList, fileOffset, CancellationToken.None).ConfigureAwait(false);
            fileOffset += count;
        }

        public Task OpenOutput()
        {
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

            var handleOptions = FileOptions.Asynchronous;
            // Create truncates the file; other processes may read while recording.
            fileHandle = File.OpenHandle(targetFileName, FileMode.Create, FileAccess.Write, FileShare.Read, handleOptions);
            return Task.CompletedTask;
        }

        public void CloseOutput()
        {
            // The null check lets CloseOutput run more than once, so Dispose after an explicit
            // close does nothing further.
            fileHandle?.Close();
            fileHandle = null;
        }

        public void Dispose()
        {
            CloseOutput();
        }
    }
}
