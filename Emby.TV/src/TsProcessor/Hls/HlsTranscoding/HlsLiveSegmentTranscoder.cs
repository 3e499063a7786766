/*
 * Bridges a source segment hub to a target hub through one ffmpeg process. Initialize binds a UDP
 * socket for ffmpeg's output, picks a free TCP port for ffmpeg to listen on, starts ffmpeg, and
 * runs FeedSource and ReceiveOutput side by side until both end. ReceiveOutput splits each
 * datagram into packets for WritePacket, and only WritePacket touches the PAT/PMT, cut PID and
 * current segment state. Dispose cancels both loops and closes the socket, which ends a receive
 * that is still waiting.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using Emby.TV.Dtv.Model.Base;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Common;
using Emby.TV.TsProcessor.Hls.Segments;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.Hls.HlsTranscoding
{
    /// <summary>
    /// Runs the source segments of a live stream through ffmpeg: the source bytes go to ffmpeg over TCP
    /// (the command listens), and the transport stream ffmpeg sends back over UDP is cut into the target
    /// hub's segments at the first PES start whose PTS is a segment length past the current segment's start.
    /// </summary>
    public class HlsLiveSegmentTranscoder : CommonBase, IDisposable
    {
        private const int PacketLength = TsConstants.TsPacketLength;
        private const ulong PtsHz = Dtv.Model.Common.Constants.SystemClockSubFrequency;

        private readonly HlsSegmentHub sourceHub;
        private readonly HlsSegmentHub targetHub;
        private readonly EncodingJobInfo encodingJobInfo;
        private readonly EncodingOptions encodingOptions;
        private readonly bool transcodeVideo;
        private readonly bool transcodeAudio;
        private readonly EncodingDiagnosticOptions diagnosticOptions;
        private readonly IPAddress address;
        private readonly string ffmpegLogFile;
        /// <summary>
        /// Dispose cancels this, and Initialize links it with the caller's token, so either one
        /// stops the loops.
        /// </summary>
        private readonly CancellationTokenSource cts = new();
        private FfmpegRunner runner;
        private UdpClient udpClient;
        private HlsSourceSegment currentSegment;
        private ulong currentSegmentStartPts;
        /// <summary>
        /// Stays -1 until the first PES start with a PTS after a PMT; from then on only that PID
        /// can cut.
        /// </summary>
        private int cutPid = -1;
        /// <summary>
        /// Stays -1 until a PAT packet arrives; it is set from the first program entry of the
        /// latest PAT.
        /// </summary>
        private int pmtPid = -1;
        private byte[] lastPat;
        private byte[] lastPmt;
        /// <summary>
        /// One numbering for received packets and for the PAT/PMT copies inserted at each cut.
        /// </summary>
        private long packetId;
        private bool isDisposed;

        public HlsLiveSegmentTranscoder(IServiceRoot serviceRoot, HlsSegmentHub sourceHub, HlsSegmentHub targetHub, EncodingJobInfo encodingJobInfo, EncodingOptions encodingOptions,
            bool transcodeVideo, bool transcodeAudio, EncodingDiagnosticOptions diagnosticOptions, IPAddress address, string ffmpegLogFile, ILogger logger)
            : base(serviceRoot, logger)
        {
            this.sourceHub = sourceHub;
            this.targetHub = targetHub;
            this.encodingJobInfo = encodingJobInfo;
            this.encodingOptions = encodingOptions;
            this.transcodeVideo = transcodeVideo;
            this.transcodeAudio = transcodeAudio;
            this.diagnosticOptions = diagnosticOptions;
            this.address = address;
            this.ffmpegLogFile = ffmpegLogFile;
        }

        public async Task Initialize(CancellationToken cancellationToken)
        {
            using CancellationTokenSource linked = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, cancellationToken);
            CancellationToken token = linked.Token;

            // Port 0 lets the system choose; the bound port goes into the ffmpeg command as its
            // output target.
            udpClient = new UdpClient(new IPEndPoint(address, 0));
            int udpPort = ((IPEndPoint)udpClient.Client.LocalEndPoint!).Port;
            // A listener is opened and closed only to learn a free port, which ffmpeg then listens
            // on.
            TcpListener probe = new(address, 0);
            probe.Start();
            int tcpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            IServerApplicationHost appHost = GetService<IServerApplicationHost>();
            LiveTranscodingCommandBuilder builder = new(ServiceRoot, appHost.Resolve<ICodecManager>(), appHost.Resolve<IFfmpegManager>(), GetLogger(), encodingOptions, diagnosticOptions,
                appHost.Resolve<IEnvironmentInfo>());
            var command = builder.BuildLiveTransocdingCommand(encodingJobInfo, tcpPort, udpPort, address.ToString(), address.ToString(), transcodeVideo, transcodeAudio,
                targetHub.OutputOptions.SegmentLength);
            if (command == null)
            {
                throw new InvalidOperationException("No video output could be set up for the live transcoding");
            }

            // ffmpeg reports progress only once it has input, so the source is fed while it starts.
            runner = new FfmpegRunner("Live transcoding " + Path.GetFileNameWithoutExtension(ffmpegLogFile), encodingJobInfo, GetLogger(), OutputValidationMethod.FirstReportReceived, null, appHost, false, null);
            Task receiving = ReceiveOutput(token);
            Task<bool> starting = runner.Start(command, token);
            Task feeding = FeedSource(tcpPort, token);
            // A failed start throws only when no cancellation was requested; after cancellation
            // the method goes on to await the loops.
            if (!await starting.ConfigureAwait(false) && !token.IsCancellationRequested)
            {
                throw new InvalidOperationException("ffmpeg did not start: " + runner.StandardError);
            }

            // Initialize completes only after the source is exhausted and the receive loop has
            // ended through cancellation or disposal.
            await feeding.ConfigureAwait(false);
            await receiving.ConfigureAwait(false);
        }

        public void Dispose()
        {
            if (isDisposed)
            {
                return;
            }

            isDisposed = true;
            // Cancelling stops both loops, and disposing the socket ends a pending receive, whose
            // ObjectDisposedException the receive loop swallows; the runner's end is not awaited.
            cts.Cancel();
            udpClient?.Dispose();
            runner?.End(1000).FireAndForget(GetLogger());
        }

        private async Task FeedSource(int tcpPort, CancellationToken token)
        {
            using TcpClient client = new();
            // ffmpeg listens once it has started; connect as soon as it does.
            for (int attempt = 0; ; attempt++)
            {
                // Up to 100 failed connects are retried 100 ms apart; a SocketException on the
                // 101st attempt escapes and reaches Initialize through its await.
                try
                {
                    await client.ConnectAsync(address, tcpPort, token).ConfigureAwait(false);
                    break;
                }
                catch (SocketException) when (attempt < 100)
                {
                    await Task.Delay(100, token).ConfigureAwait(false);
                }
            }

            await using NetworkStream stream = client.GetStream();
            // Feeding starts at the oldest segment the source hub still has, or at number 0 when
            // it has none.
            int segmentNumber = sourceHub.AvailableSegments.Count > 0 ? sourceHub.AvailableSegments[0].SegmentNumber : 0;
            while (!token.IsCancellationRequested)
            {
                HlsSourceSegment segment = sourceHub.GetSegment(segmentNumber);
                // A missing segment ends feeding once the hub is closed; while the hub is open,
                // the segment is polled every 100 ms.
                if (segment == null)
                {
                    if (!sourceHub.IsOpen)
                    {
                        break;
                    }

                    await Task.Delay(100, token).ConfigureAwait(false);
                    continue;
                }

                await segment.PrimaryAccessor.ReceiveStream(stream, token).ConfigureAwait(false);
                // Segments go out strictly in number order, each one only after the previous one
                // has been passed to the stream.
                segmentNumber++;
            }
        }

        private async Task ReceiveOutput(CancellationToken token)
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    UdpReceiveResult result = await udpClient.ReceiveAsync(token).ConfigureAwait(false);
                    // Only whole packets are taken: a datagram of seven packet lengths plus a few
                    // bytes yields 7 packets, and the leftover bytes are dropped.
                    for (int offset = 0; offset + PacketLength <= result.Buffer.Length; offset += PacketLength)
                    {
                        byte[] raw = new byte[PacketLength];
                        Buffer.BlockCopy(result.Buffer, offset, raw, 0, PacketLength);
                        WritePacket(new TsPacket(raw, packetId++));
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void WritePacket(TsPacket packet)
        {
            if (packet.Pid == 0)
            {
                lastPat = packet.RawData;
                // Byte 4 is the pointer field, so the section starts at 5 plus its value.
                int pointer = 5 + packet.RawData[4];
                // Section bytes 8-9 hold the first program number and bytes 10-11 its PMT PID; the
                // mask keeps the 13-bit PID.
                pmtPid = ((packet.RawData[pointer + 10] & 0x1F) << 8) | packet.RawData[pointer + 11];
            }
            else if (packet.Pid == pmtPid)
            {
                // Only the latest PMT packet is kept, to be repeated at the start of each segment.
                lastPmt = packet.RawData;
            }

            // No cut happens before a PMT packet has been seen, and a PMT PID is known only after
            // a PAT, so every new segment can open with both.
            if (packet.PayloadUnitStartIndicator && packet.PesHeader is { HasPts: true } pes && (cutPid < 0 || cutPid == packet.Pid) && lastPmt != null)
            {
                // The first elementary stream that starts a PES (ffmpeg writes video first) sets the cuts.
                cutPid = packet.Pid;
                // With a segment length of 6, a PES at the start PTS plus 6*PtsHz ticks cuts, and
                // one a tick earlier does not.
                if (currentSegment == null || pes.Pts - currentSegmentStartPts >= (ulong)targetHub.OutputOptions.SegmentLength * PtsHz)
                {
                    TimeSpan position = TimeSpan.FromSeconds(pes.Pts / (double)PtsHz);
                    TimeSpan relativeTime = TimeSpan.Zero;
                    if (currentSegment != null)
                    {
                        // The finished segment's duration becomes the measured PTS gap instead of
                        // the nominal length given at creation.
                        currentSegment.Duration = position - currentSegment.PtsTime;
                        // Relative times add up the measured durations, so each segment starts at
                        // the sum of the ones before it.
                        relativeTime = currentSegment.RelativeTime + currentSegment.Duration;
                        targetHub.FinishSegment(currentSegment);
                    }

                    currentSegment = targetHub.GetNextSegmentForWriting(new HlsSegmentSettings
                    {
                        Duration = TimeSpan.FromSeconds(targetHub.OutputOptions.SegmentLength),
                        PtsTime = position,
                        WallClockStartTime = DateTimeOffset.UtcNow,
                        RelativeTime = relativeTime,
                    });
                    currentSegmentStartPts = pes.Pts;
                    // Each segment opens with the latest PAT and PMT packets, ahead of the packet
                    // that caused the cut.
                    currentSegment.WritePacket(new TsPacket(lastPat, packetId++));
                    currentSegment.WritePacket(new TsPacket(lastPmt, packetId++));
                }
            }

            // Packets that arrive before the first cut have no segment and are dropped.
            currentSegment?.WritePacket(packet);
        }
    }
}
