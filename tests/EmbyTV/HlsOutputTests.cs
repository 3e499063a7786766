/*
 * Tests HLS output built on a decoded program. An HlsOutput is opened and fed by a
 * ProgramFilterTransform, and client sessions are added to it, each with its own segment hub and,
 * where the client's codecs call for it, a transcoder. The first test runs a real-time UDP source
 * through a DecodingGraphRunner and polls until the output has segments before adding sessions. It
 * then waits for a transcoded segment and probes it. The other tests check a session disposed
 * before stream info arrives, and that a source segment writes one file per rendition.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.TsProcessor.DataFlow.Input;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.DataFlow.Output.Hls;
using Emby.TV.TsProcessor.DataFlow.Transforms;
using Emby.TV.TsProcessor.Hls.Clients;
using Emby.TV.TsProcessor.Hls.Enums;
using Emby.TV.TsProcessor.Hls.HlsTranscoding;
using Emby.TV.TsProcessor.Hls.Renditions;
using Emby.TV.TsProcessor.Hls.Segments;
using Emby.TV.TsProcessor.Hls.Segments.IO;
using Emby.TV.TsProcessor.Runners;
using MediaBrowser.Controller.Base;
using MediaBrowser.Controller.Channels;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Querying;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Tests.Common;
using CollectionType = MediaBrowser.Controller.Channels.CollectionType;
using Xunit;
using static Tests.EmbyTV.TsFixtures;

namespace Tests.EmbyTV
{
    [Collection("server")]
    public class HlsOutputTests
    {
        /// <summary>
        /// The shared started server; its host resolves services such as the media probe manager.
        /// </summary>
        private readonly ServerFixture server;

        public HlsOutputTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public async Task TwoClientSessionsOnOneOutput_TheTranscodedOneGivesH264Segments()
        {
            // A live source: ffmpeg sends MPEG-2 video and mp2 audio in real time to a UDP port.
            var source = Av("hls.ts", "mpeg2video", 1);
            var dir = Path.GetDirectoryName(source);
            var port = FreePort(SocketType.Dgram);
            var root = new ServiceRoot(server.Host.LogManager, server.Host);
            var context = NewContext();
            var program = new ProgramDecodingContext(new ProgramFilterOptions());
            // SegmentLength = 1 with a target folder under the source's folder; OpenOutput runs
            // before the output is handed to the filter.
            var output = new HlsOutput(root, new Luid(1), context, program, new HlsOutputOptions { TargetFolder = Path.Combine(dir, "hls"), SegmentLength = 1 }, Logger, dir, new EncodingOptions(), new EncodingDiagnosticOptions());
            output.OpenOutput();
            var filter = new ProgramFilterTransform(root, context, program, program.ProgramOptions, new List<IOutputBlock> { output }, Logger);
            // The graph reads from UDP and keeps running until runner.Cancel at the end of the
            // test.
            using var runner = new DecodingGraphRunner(root, new UdpReceiver2(IPAddress.Loopback, port, false, Logger, context.CancellationToken), new List<IOutputBlock> { filter }, Logger, context);
            var run = runner.RunAsync();
            // -re paces the input in real time for 20 s, with a key frame every 25 frames;
            // pkt_size=1316 sends seven 188-byte packets per datagram.
            using var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", $"-hide_banner -loglevel error -re -f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine=frequency=440 -t 20 -c:v mpeg2video -b:v 2M -g 25 -c:a mp2 -f mpegts udp://127.0.0.1:{port}?pkt_size=1316"));
            // Waits up to 200 × 100 ms = 20 s for video info and two output segments; running out
            // of time does not fail here, the assertions below do.
            for (var i = 0; i < 200 && (program.VideoStreamInfo == null || output.SegmentHub.AvailableSegments.Count < 2); i++)
            {
                await Task.Delay(100);
            }

            // mpeg2video is not among the client's codecs: the session's job goes through ffmpeg.
            var probed = await server.Host.Resolve<IMediaProbeManager>().GetMediaInfo(new MediaInfoRequest { MediaType = DlnaProfileType.Video, MediaSource = new MediaSourceInfo { Path = source, Protocol = MediaProtocol.File } }, CancellationToken.None);
            var streamInfo = new StreamInfo { TargetVideoCodec = new[] { "h264" } };
            // Each session gets its own config and encoding job info; index serves both as the
            // Luid and as the session number.
            HlsClientSession AddSession(int index)
            {
                var config = new HlsClientSessionConfig("live", new HlsClientProfile());
                config.EncodingJobInfo = new TvPlaybackHelper(root).CreateEncodingJobInfo(new SimpleRequest(), new MediaSourceInfo { Id = "1", Path = "udp://127.0.0.1", Protocol = MediaProtocol.Http, Container = "ts", MediaStreams = probed.MediaStreams.ToList() }, streamInfo, CollectionType.TvChannels, null, CancellationToken.None);
                return output.AddClientSession(new Luid(index), "t", index, config, streamInfo, null, Logger);
            }

            var session = AddSession(1);

            // A second client's session on the same output.
            var second = AddSession(2);
            Assert.Equal(2, output.ClientSessions.Count);
            // Removing the second session before disposing it leaves the first alone on the
            // output.
            output.RemoveClientSession(second);
            second.Dispose();

            Assert.NotNull(session.Transcoder);
            // Up to 30 s for the transcoder to produce a segment with Available status.
            for (var i = 0; i < 300 && !session.SegmentHub.AvailableSegments.Any(s => s.Status == SegmentStatus.Available); i++)
            {
                await Task.Delay(100);
            }

            var segment = session.SegmentHub.AvailableSegments.First(s => s.Status == SegmentStatus.Available);
            var bytes = File.ReadAllBytes(segment.PrimaryAccessor.FilePath);
            // Sync byte 0x47 at offsets 0 and 188 shows the file starts with two aligned TS
            // packets.
            Assert.True(bytes.Length > 188 && bytes[0] == 0x47 && bytes[188] == 0x47);
            var info = await server.Host.Resolve<IMediaProbeManager>().GetMediaInfo(new MediaInfoRequest { MediaType = DlnaProfileType.Video, MediaSource = new MediaSourceInfo { Path = segment.PrimaryAccessor.FilePath, Protocol = MediaProtocol.File } }, CancellationToken.None);
            // Probing the segment itself confirms the transcoded video is h264.
            Assert.Equal("h264", info.MediaStreams.First(s => s.Type == MediaStreamType.Video).Codec);

            Assert.Contains("live_1_media0.m3u8", File.ReadAllText(session.MasterPlayListPath));
            // The media playlist must list the file name of the segment that was probed.
            using var playlist = await session.GetMediaPlayListStream(CancellationToken.None);
            Assert.Contains(segment.PrimaryAccessor.FileName, new StreamReader(playlist).ReadToEnd());
            // Teardown goes from the session to the runner, ffmpeg and finally the output.
            session.Dispose();
            runner.Cancel();
            ffmpeg.Kill();
            output.Dispose();
        }

        [Fact]
        public void ASessionDisposedBeforeTheStreamsAreKnown_IsNotStartedWhenTheyArrive()
        {
            var dir = Directory.CreateTempSubdirectory("r039").FullName;
            var program = new ProgramDecodingContext(new ProgramFilterOptions());
            var output = new HlsOutput(new ServiceRoot(server.Host.LogManager, server.Host), new Luid(1), NewContext(), program, new HlsOutputOptions { TargetFolder = Path.Combine(dir, "hls"), SegmentLength = 1 }, Logger, dir, new EncodingOptions(), new EncodingDiagnosticOptions());
            output.OpenOutput();
            // The session is added while the program has no streams yet, then disposed at once.
            var session = output.AddClientSession(new Luid(1), "t", 1, new HlsClientSessionConfig("live", new HlsClientProfile()), new StreamInfo(), null, Logger);
            session.Dispose();

            var video = new VideoStream { VideoCodec = VideoMediaTypes.h264 };
            // The streams and video info are set only after the dispose.
            program.ProgramStreams = new TvChannelStreams(new StreamBase[] { video, new AudioStream { AudioCodec = AudioMediaTypes.mp2 } });
            program.VideoStreamInfo = video;

            // A null SegmentHub shows the disposed session was never started.
            Assert.Null(session.SegmentHub);
            output.Dispose();
        }

        [Fact]
        public void EachRenditionOfASegmentGetsItsOwnFile()
        {
            // The PMT PID is set directly, since no tables are decoded in this test.
            var program = new ProgramDecodingContext(new ProgramFilterOptions()) { ProgramPmtPid = 0x1000 };
            var files = new SegmentFileManager(new HlsOutputOptions { TargetFolder = Directory.CreateTempSubdirectory("r019").FullName });
            // Segment number 7, one second long.
            var segment = new HlsSourceSegment(7, System.TimeSpan.FromSeconds(1), new Luid(1), Logger);
            // Two renditions of the same program share this one segment.
            segment.InitializeOutput(files, new HlsRenditionList { new HlsRendition(0, program), new HlsRendition(1, program) });

            // A single 188-byte packet with the 0x47 sync byte and one more header byte set.
            var packet = new byte[188];
            packet[0] = 0x47;
            packet[1] = 0x01;
            segment.WritePacket(new Emby.TV.Dtv.Model.Packets.TsPacket(packet, 1));
            segment.Finish();

            // Two 188-byte files show that each rendition wrote the one packet into a file of its
            // own.
            Assert.Equal(new long[] { 188, 188 }, Directory.GetFiles(files.SegmentFolderPath).Select(f => new FileInfo(f).Length));
        }
    }
}
