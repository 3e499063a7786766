/*
 * Records transport stream packets to a single file. OpenOutput must run first to create the
 * stream. Packets then arrive either one at a time through WritePacket or in groups from the
 * pipeline through ProcessItemCore, and both paths add to PacketCount. After CloseOutput or
 * Dispose releases the stream, group processing writes nothing.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Output.File
{
    public class FileStreamWriter : BaseOutputBlock, IOutputBlock, IStreamTarget
    {
        private readonly DecodingContext decodingContext;
        private readonly string targetFileName;
        private readonly bool overwriteExisting;
        private Stream stream;
        private long packetCount;
        private bool firstDataReceived;

        public FileStreamWriter(IServiceRoot serviceRoot, DecodingContext decodingContext, string fileName, bool overwriteExisting, ILogger logger)
            : base(decodingContext, serviceRoot, logger)
        {
            this.decodingContext = decodingContext;
            targetFileName = fileName;
            this.overwriteExisting = overwriteExisting;
        }

        public event EventHandler FirstDataWritten;

        public Stream Stream => stream;

        public string TargetFileName => targetFileName;

        public bool IsOpen { get; private set; }

        public long PacketCount => packetCount;

        public void CloseOutput()
        {
            IsOpen = false;

            stream?.Dispose();
            stream = null;
        }

        public void Dispose()
        {
            stream?.Dispose();
            stream = null;
        }

        /// <summary>
        /// An existing file is deleted only when overwriting is allowed; otherwise opening fails
        /// with IOException and no stream is created.
        /// </summary>
        public void OpenOutput()
        {
            if (System.IO.File.Exists(targetFileName))
            {
                if (overwriteExisting)
                {
                    System.IO.File.Delete(targetFileName);
                }
                else
                {
                    throw new IOException($"{nameof(FileStreamWriter)} Target file already exists.");
                }
            }

            stream = OpenStreamCore(targetFileName);
            IsOpen = true;
        }

        /// <summary>
        /// Unlike ProcessItemCore, this does not check for a closed stream, so it needs OpenOutput
        /// to have run and no close since; it writes exactly the context's packet size from
        /// RawData.
        /// </summary>
        public void WritePacket(TsPacket tsPacket)
        {
            stream.Write(tsPacket.RawData, 0, (int)decodingContext.TsPacketSize);
            packetCount++;
        }

        /// <summary>
        /// The first group fires FirstDataWritten once, on the thread pool so handlers cannot stall
        /// packet processing; it fires before that group's packets are written.
        /// </summary>
        protected override Task ProcessItemCore(TsPacketGroup packetGroup)
        {
            if (!firstDataReceived)
            {
                firstDataReceived = true;

                if (FirstDataWritten != null)
                {
                    Task.Run(() => { FirstDataWritten?.Invoke(this, EventArgs.Empty); });
                }
            }

            for (int packetIndex = 0; packetIndex < packetGroup.Count; packetIndex++)
            {
                TsPacket tsPacket = packetGroup[packetIndex];

                // Stops the group once the stream has been closed or disposed, and the packets
                // left unwritten are not counted.
                if (stream == null)
                {
                    break;
                }

                stream.Write(tsPacket.RawData, 0, (int)decodingContext.TsPacketSize);
                packetCount++;
            }

            return Task.CompletedTask;
        }

        protected virtual Stream OpenStreamCore(string fileName)
        {
            return new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
        }
    }
}
