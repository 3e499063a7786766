/*
 * Receives transport stream datagrams on a loopback port and writes them into consecutive HLS
 * source segments taken from a segment hub. UpdateSegmentSettings supplies, per segment number,
 * the settings used to open that segment and, optionally, the PTS at which it should begin.
 * ReceiveLoop passes every datagram to WriteData. WriteData keeps writing into the current segment
 * until it finds a PID 256 packet whose PTS reaches the next segment's start. It then splits the
 * datagram at that packet, opens the next segment and finishes the previous one.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Types;
using Emby.TV.Dtv.Model.ElementaryStreams;
using Emby.TV.TsProcessor.Common;
using Emby.TV.TsProcessor.Hls;
using Emby.TV.TsProcessor.Hls.Segments;
using Emby.TV.TsProcessor.Hls.Segments.IO;


namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public class UdpSegmentReceiver : IDisposable
    {
        internal const int IPEndPointAnyPort = 0;
        private static readonly IPEndPoint IPEndPointAny = new IPEndPoint(IPAddress.Any, IPEndPointAnyPort);
        /// <summary>
        /// Dividing a 90 kHz PTS by 9/1000 multiplies it by 1000/9, which gives 100-nanosecond
        /// TimeSpan ticks. For example, a PTS of 90,000 becomes 10,000,000 ticks, one second.
        /// </summary>
        private static readonly Rational TsFactor = new Rational(9, 1000, "/");
        /// <summary>
        /// Room for 32 packets of 188 bytes.
        /// </summary>
        private const int DefaultBufferSize = 6016;

        private readonly IPAddress ipPAddress;
        private readonly ILogger logger;
        private readonly HlsSegmentHub targetSegmentHub;
        private readonly int port;
        /// <summary>
        /// Both maps are filled only by UpdateSegmentSettings, which stores settings before the
        /// start time. Any segment number with a start time therefore already has settings.
        /// </summary>
        private readonly ConcurrentDictionary<int, HlsSegmentSettings> segmentSettingsDic = new ConcurrentDictionary<int, HlsSegmentSettings>();
        private readonly ConcurrentDictionary<int, TimeSpan> startTimesDic = new ConcurrentDictionary<int, TimeSpan>();
        private Task? receiveTask;
        private volatile SegmentDataAccessor? targetDataAccessor;
        private UdpClient? udpClient;
        private HlsSourceSegment? targetSegment;


        public UdpSegmentReceiver(HlsSegmentHub targetSegmentHub, int port, ILogger logger, CancellationToken cancellationToken)
        {
            this.ipPAddress = IPAddress.Loopback;
            this.targetSegmentHub = targetSegmentHub;
            this.port = port;
            this.logger = logger;

            this.CancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        }

        protected CancellationTokenSource? CancellationTokenSource { get; private set; }

        public void UpdateSegmentSettings(int segmentNumber, HlsSegmentSettings segmentSettings)
        {
            this.segmentSettingsDic[segmentNumber] = segmentSettings;
            // A segment given no positive start time is never switched to by WriteData; data keeps
            // going into the segment before it.
            if (segmentSettings.PtsTime > TimeSpan.Zero)
            {
                this.startTimesDic[segmentNumber] = segmentSettings.PtsTime;
            }
        }

        /// <summary>
        /// Cancels the receive loop but does not wait for it to end.
        /// </summary>
        public void Dispose()
        {
            udpClient?.Close();

            if (receiveTask != null && !receiveTask.IsCompleted)
            {
                this.CancellationTokenSource?.Cancel();
                this.CancellationTokenSource = null;
            }

            udpClient?.Dispose();
            udpClient = null;
        }

        public Task<bool> OpenInput()
        {
            try
            {
                IPEndPoint localIpEndpoint = new IPEndPoint(ipPAddress ?? IPAddress.Loopback, port);

                udpClient = new UdpClient(localIpEndpoint);

                logger.Info("UdpSegmentReceiver.CreateUdpClient: {0}", localIpEndpoint);
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("UdpSegmentReceiver.CreateUdpClient", ex);
                throw;
            }

            try
            {
                udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 1024 * 1024 * 4);
                SocketHelper.FixSocketHandleInheritance(udpClient.Client);

                // ReceiveFrom blocks, so the loop runs on a pool thread, and OpenInput returns
                // true immediately.
                this.receiveTask = Task.Run(() => ReceiveLoop(this.CancellationTokenSource.Token), this.CancellationTokenSource.Token);
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("UdpSegmentReceiver.SocketConnection.Create", ex);
                throw;
            }

            return Task.FromResult(true);
        }

        protected void ReceiveLoop(CancellationToken cancellationToken)
        {
            logger.Debug("UdpSegmentReceiver: Start receiving");

            byte[] buffer = new byte[DefaultBufferSize];

            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    EndPoint sourceEndpoint = IPEndPointAny;
                    int received = udpClient!.Client.ReceiveFrom(buffer, 0, DefaultBufferSize, SocketFlags.None, ref sourceEndpoint);

                    // An empty datagram ends the loop.
                    if (received <= 0)
                    {
                        break;
                    }

                    // Exceptions from WriteData, such as missing segment settings, are caught
                    // below and stop receiving.
                    WriteData(buffer, received);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (SocketException e)
                {
                    // Only this HResult skips the error log; every exception ends the loop.
                    if (e.HResult == -2147467259)
                    {
                        break;
                    }

                    logger.ErrorException("UdpSegmentReceiver.ReceiveAsync", e);

                    break;
                }
                catch (Exception e)
                {
                    logger.ErrorException("UdpSegmentReceiver.ReceiveAsync", e);
                    break;
                }
            }

            logger.Debug("UdpSegmentReceiver: End receiving");
        }

        /// <summary>
        /// Writes one datagram into the current segment, or splits it across two segments when it
        /// holds the first packet of the next one.
        /// </summary>
        private void WriteData(byte[] buffer, int received)
        {
            if (targetSegment == null)
            {
                // The first datagram opens segment 0. Settings for segment 0 must therefore be
                // supplied before data arrives, or the indexer throws and receiving stops.
                HlsSegmentSettings segmentSettings = segmentSettingsDic[0];

                targetSegment = targetSegmentHub.GetNextSegmentForWriting(segmentSettings);
                targetDataAccessor = targetSegment.PrimaryAccessor;
            }

            // Packets are scanned only once a start time is known for the following segment.
            if (this.startTimesDic.TryGetValue(targetSegment.SegmentNumber + 1, out TimeSpan otherSegmentStartTime))
            {
                // Walks whole 188-byte packets from the start of the datagram. With 6,016 bytes
                // received, i runs 0, 188, … 5,828, covering all 32 packets. A byte other than the
                // sync byte at a boundary stops the scan, and the datagram is written unsplit.
                for (int i = 0; i < received - (4 + 183); i += 188)
                {
                    if (buffer[i] != Constants.SyncByte)
                    {
                        break;
                    }

                    // Matches a PID 256 packet that has payload_unit_start_indicator set, an
                    // adaptation field present and that field's random_access_indicator set. The
                    // split therefore falls on a PES start at a random access point.
                    if ((((buffer[i + 1] & 0x1F) << 8) + buffer[i + 2]) == 256 &&
                        ((buffer[i + 1] & 0x40) != 0) &&
                        ((buffer[i + 3] & 0x20) != 0) &&
                        ((buffer[i + 5] & 0x40) != 0))
                    {
                        // The adaptation field length byte plus the byte itself gives the field's
                        // size, so the PES header starts at offset 4 + af.
                        int af = (buffer[i + 4]) + 1;
                        int si = 4 + af;

                        PesHeader ph = new PesHeader(buffer.AsSpan(i, Constants.PacketSize), si);
                        // The split happens from 300 ms before the next start onward. For a start
                        // at 10 s, a PTS of 9.8 s already triggers it.
                        if (ph.HasPts &&
                            TimeSpan.FromTicks((long)(ph.Pts / TsFactor)) > otherSegmentStartTime - TimeSpanExtensions.ms(300)) // first next to allow slight variations in times
                        {
                            // Bytes before the matched packet still belong to the current segment.
                            if (i > 0)
                            {
                                this.targetDataAccessor!.WriteData(buffer, i);
                            }

                            HlsSourceSegment preSegment = this.targetSegment;
                            HlsSegmentSettings segmentSettings = segmentSettingsDic[this.targetSegment.SegmentNumber + 1];

                            // The next segment is opened before the previous one is finished. The
                            // datagram's tail, from the matched packet on, is copied out and
                            // written to it. The method returns, so at most one split happens per
                            // datagram.
                            this.targetSegment = targetSegmentHub.GetNextSegmentForWriting(segmentSettings);
                            this.targetDataAccessor = targetSegment.PrimaryAccessor;
                            this.targetSegmentHub.FinishSegment(preSegment);

                            Span<byte> span = buffer.AsSpan(i, received - i);
                            this.targetDataAccessor.WriteData(span.ToArray(), span.Length);
                            return;
                        }
                    }
                }
            }

            // Without a split, the whole datagram goes to the current segment.
            this.targetDataAccessor!.WriteData(buffer, received);
        }
    }
}
