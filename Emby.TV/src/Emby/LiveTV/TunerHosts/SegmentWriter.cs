/*
 * Wraps the output stream of one segment, counting the bytes of each TS packet written to it and
 * holding per-segment timing fields. Closing disposes the stream and marks the segment info as
 * closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Emby.TV.Dtv.Model.Packets;
using MediaBrowser.Controller.Library;

namespace Emby.LiveTV.TunerHosts
{
    public class SegmentWriter : IDisposable
    {
        public SegmentedStreamSegmentInfo SegmentInfo;
        public Stream Stream;
        public long TotalBytesWritten;
        public TimeSpan RelativeTime;
        public TimeSpan PtsTime;
        public ulong StartPts;
        public ulong? LastVideoPts;
        public readonly Queue<ulong> RecentVideoPtsDeltas =new Queue<ulong>();

        public SegmentWriter(Stream stream)
        {
            Stream = stream;
        }
        
        public void CloseOutput()
        {
            // Stream is cleared before disposal, so a later WritePacket fails on null instead of
            // reaching a disposed stream. The finally block marks the segment closed even if
            // Dispose throws, but it requires SegmentInfo to be set.
            var outStream = Stream;
            Stream = null;
            try
            {
                outStream?.Dispose();
            }
            finally
            {
                SegmentInfo.IsClosed = true;
            }
        }
        
        public void Dispose()
        {
            CloseOutput();
        }
        
        public Task WritePacket(TsPacket packet)
        {
            var buffer = packet.RawData;
            var bytesToWrite = buffer.Length;
            // The count grows before the asynchronous write completes, so it includes bytes still
            // in flight.
            TotalBytesWritten += bytesToWrite;
            return Stream.WriteAsync(buffer, 0, bytesToWrite);
        }
    }
}
