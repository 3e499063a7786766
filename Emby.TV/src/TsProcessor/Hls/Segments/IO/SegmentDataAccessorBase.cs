/*
 * Base for per-rendition segment writers. It holds the segment number, the logger and a
 * cancellation source, and declares the Initialize, WritePacket, Finish and Dispose steps that
 * HlsSourceSegment calls on each accessor.
 */
using System;
using System.Threading;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Hls.Enums;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Hls.Segments.IO
{
    public abstract class SegmentDataAccessorBase : IDisposable
    {
        private readonly CancellationTokenSource cts;
        private readonly ILogger logger;
        private readonly int segmentNumber;

        protected SegmentDataAccessorBase(int segmentNumber, ILogger logger)
        {
            this.segmentNumber = segmentNumber;
            this.logger = logger;

            // Created once per accessor; after a derived class cancels it, every token taken from
            // Cts stays cancelled.
            cts = new CancellationTokenSource();
        }

        public long? SegmentSize { get; protected set; }

        public DataAccessorStatus Status { get; protected set; }

        protected CancellationTokenSource Cts => cts;

        protected ILogger Logger => logger;

        protected int SegmentNumber => segmentNumber;

        public abstract void Dispose();

        public abstract void Finish(TimeSpan duration);

        public abstract void Initialize();

        public abstract void WritePacket(TsPacket tsPacket);
    }
}
