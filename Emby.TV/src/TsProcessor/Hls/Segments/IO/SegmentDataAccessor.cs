/*
 * Writes one rendition's data for one segment to its own file and lets readers stream that file,
 * even while it is still being written. Status moves from AwaitingStart to WritingData on the
 * first write, then to Complete through Finish or to Disposed through Dispose. Two manual-reset
 * events let readers wait for that first write. A reader of an in-progress file follows it until
 * the writer stops, and Dispose cancels every reader through the base class token.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Common;
using Emby.TV.TsProcessor.Hls.Enums;
using Emby.TV.TsProcessor.Hls.Renditions;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Hls.Segments.IO
{
    public class SegmentDataAccessor : SegmentDataAccessorBase
    {
        private readonly HlsRendition rendition;
        private readonly SegmentFileManager segmentFileManager;
        /// <summary>
        /// Finish and Dispose set both events too, so a reader waiting on a segment that never
        /// received data is released.
        /// </summary>
        private readonly AsyncManualResetEvent writingCompletedEvent;
        private readonly AsyncManualResetEvent writingStartedEvent;
        private readonly object stateLock = new object();

        private Stream fileStream;
        /// <summary>
        /// Counts only packets written through WritePacket; WriteData does not add to it.
        /// </summary>
        private int packetCount;
        private DateTime lastDataReceived;

        public SegmentDataAccessor(
            int segmentNumber,
            SegmentFileManager segmentFileManager,
            HlsRendition rendition,
            ILogger logger)
            : base(segmentNumber, logger)
        {
            Status = DataAccessorStatus.AwaitingStart;

            writingStartedEvent = new AsyncManualResetEvent();
            writingCompletedEvent = new AsyncManualResetEvent();

            this.segmentFileManager = segmentFileManager;
            this.rendition = rendition;

            FileName = this.segmentFileManager.GetFileName(SegmentNumber, this.rendition.RenditionId);
            FilePath = Path.Combine(this.segmentFileManager.SegmentFolderPath, FileName);
        }

        public string FileName { get; }

        public string FilePath { get; }

        public HlsRendition Rendition => rendition;

        public TimeSpan TimeSinceLastDataReceived
        {
            get
            {
                // Returns zero until the first write, rather than the time elapsed since
                // DateTime.MinValue.
                if (lastDataReceived == DateTime.MinValue)
                {
                    return TimeSpan.Zero;
                }

                return DateTime.Now.Subtract(lastDataReceived);
            }
        }

        public override void Dispose()
        {
            lock (stateLock)
            {
                Status = DataAccessorStatus.Disposed;
                // The size is cleared, so a disposed accessor reports no size.
                SegmentSize = null;
            }

            // Cancels the token linked into every ReceiveStream call, which ends pending delays
            // and copies with OperationCanceledException.
            Cts.Cancel(false);

            fileStream?.Dispose();
            fileStream = null;

            writingStartedEvent.Set();
            writingCompletedEvent.Set();

        }

        public override void Finish(TimeSpan duration)
        {
            lock (stateLock)
            {
                Status = DataAccessorStatus.Complete;
                // The length of the written file, or null when Initialize never opened a stream.
                SegmentSize = fileStream?.Length;
            }

            fileStream?.Dispose();
            fileStream = null;

            writingCompletedEvent.Set();
            writingStartedEvent.Set();
        }

        public override void Initialize()
        {
            // The stream is opened with FileMode.Create, so an existing file of the same name is
            // truncated.
            fileStream = segmentFileManager.OpenStreamCore(FilePath);
        }

        public bool DeleteSegmentFile()
        {
            return segmentFileManager.DeleteFile(FilePath);
        }

        public async Task ReceiveStream(Stream targetStream, CancellationToken token)
        {
            if (Status == DataAccessorStatus.Disposed)
            {
                // A disposed accessor rejects new readers even if its file still exists.
                throw new FileNotFoundException("Segment no longer available", FilePath);
            }

            CancellationToken coreToken = Cts.Token;

            // A caller token that can never be cancelled needs no link; in that case only Dispose
            // can cancel the read.
            using (CancellationTokenSource linkedCts = token.CanBeCanceled ? CancellationTokenSource.CreateLinkedTokenSource(coreToken, token) : null)
            {
                token = linkedCts == null ? coreToken : linkedCts.Token;

                // Checked before waiting, so a finished file is copied from the start in one pass.
                if (Status == DataAccessorStatus.Complete)
                {
                    // already completed - just stream our data
                    await ReceiveCompletedStream(targetStream, token).ConfigureAwait(false);
                    return;
                }

                // wait for processing to start in case it has not started
                await writingStartedEvent.WaitAsync(token).ConfigureAwait(false);

                // If Finish ran during the wait, Status is already Complete, the loop is skipped
                // and the final step copies the whole file.
                await ReceiveInprogressStream(targetStream, token).ConfigureAwait(false);
            }
        }

        public void WriteData(byte[] buffer, int length)
        {
            // The first write moves the status to WritingData and wakes readers waiting in
            // ReceiveStream.
            if (Status == DataAccessorStatus.AwaitingStart)
            {
                lock (stateLock)
                {
                    Status = DataAccessorStatus.WritingData;
                }

                writingStartedEvent.Set();
            }

            // Writes after Finish or Dispose, or before Initialize has opened a stream, are
            // dropped without error.
            if (Status != DataAccessorStatus.WritingData || fileStream == null)
            {
                return;
            }

            lastDataReceived = DateTime.Now;
            fileStream.Write(buffer, 0, length);
        }

        public override void WritePacket(TsPacket tsPacket)
        {
            if (Status == DataAccessorStatus.AwaitingStart)
            {
                lock (stateLock)
                {
                    Status = DataAccessorStatus.WritingData;
                }

                writingStartedEvent.Set();
            }

            if (Status != DataAccessorStatus.WritingData || fileStream == null)
            {
                return;
            }

            lastDataReceived = DateTime.Now;
            // The rendition's fixer, shared by all segments of that rendition, is applied to the
            // packet before its bytes are written.
            rendition.ContinuityFixer.FixContinuity(tsPacket);
            fileStream.Write(tsPacket.RawData, 0, tsPacket.RawData.Length);

            packetCount++;
        }

        private async Task ReceiveCompletedStream(Stream targetStream, CancellationToken token)
        {
            using (FileStream fs = File.Open(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                await fs.CopyToAsync(targetStream, 8192, token).ConfigureAwait(false);
            }
        }

        private async Task ReceiveInprogressStream(Stream targetStream, CancellationToken token)
        {
            // Opened with FileShare.ReadWrite to match the writer's share mode, so reading can run
            // while the writer still holds the file.
            using (FileStream fs = File.Open(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Each pass waits 10 ms and copies whatever was appended since the last pass; the
                // read position stays at the old end, so no byte is sent twice.
                while (Status == DataAccessorStatus.WritingData)
                {
                    await Task.Delay(10, token).ConfigureAwait(false);
                    await fs.CopyToAsync(targetStream, 8192, token).ConfigureAwait(false);
                }

                // Only a Complete writer gets a final copy of the bytes written after the last
                // pass; if the accessor was disposed instead, the read ends without it.
                if (Status == DataAccessorStatus.Complete)
                {
                    // copy what is still in the buffer
                    await fs.CopyToAsync(targetStream, 8192, token).ConfigureAwait(false);
                }
            }
        }
    }
}
