/*
 * Tests the transport-stream decoding graph end to end. Each test builds a decoding context and
 * drives a source, through the Run helper or a DecodingGraphRunner, into output blocks such as
 * file writers, a program filter or a UDP sender. It then checks what the shared context and the
 * ProgramDecodingContext learned, and what the outputs wrote. The program filter writes only into
 * its own list of outputs, so a writer placed there gets the single-program stream while a writer
 * handed to Run beside it gets every packet. Decoded state is read only after the run is awaited,
 * because it is filled in while packets flow.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.DataFlow.Input;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.DataFlow.Output.File;
using Emby.TV.TsProcessor.DataFlow.Output.Udp;
using Emby.TV.TsProcessor.DataFlow.Transforms;
using Emby.TV.TsProcessor.Runners;
using MediaBrowser.Model.Entities;
using Xunit;
using static Tests.EmbyTV.TsFixtures;

namespace Tests.EmbyTV
{
    public class DecodingGraphTests
    {
        [Fact]
        public async Task DecodesTablesAndWritesTheWholeStreamAndTheFilteredProgram()
        {
            // The assertions below expect this source stream to carry programs 1 and 2; its folder
            // also receives the output files.
            var source = TwoPrograms();
            var dir = Path.GetDirectoryName(source);
            var context = NewContext();
            // ProgramFilterProgramNumber = 2 selects the second program, and this context collects
            // that program's PMT PID, allowed PES PIDs and stream info while the filter sees
            // packets.
            var program = new ProgramDecodingContext(new ProgramFilterOptions { ProgramFilterProgramNumber = 2 });
            var all = new FileStreamWriter(Root, context, Path.Combine(dir, "all.ts"), true, Logger);
            var filtered = new FileStreamWriter(Root, context, Path.Combine(dir, "p2.ts"), true, Logger);
            // The filter forwards only to filtered, so p2.ts receives just what passes the program
            // filter.
            var filter = new ProgramFilterTransform(Root, context, program, program.ProgramOptions, new List<IOutputBlock> { filtered }, Logger);

            // The whole-stream writer is given to Run directly, beside the filter, so it sees the
            // unfiltered packets.
            await Run(new FileSource(source), context, all, filter);

            // The PAT maps PMT PIDs to program numbers; ordering the values keeps the check
            // independent of PID order.
            Assert.Equal(new ushort[] { 1, 2 }, context.ProgramAssociationTable.PidProgramNumberMap.Values.OrderBy(v => v));
            Assert.Equal(2, context.ProgramMapTables.Count);
            // Equal byte length and a count of length / 188 (MPEG-TS packets are 188 bytes) show
            // nothing was dropped or added; e.g. a 1,880,000-byte source gives 10,000 packets.
            Assert.Equal(new FileInfo(source).Length, new FileInfo(Path.Combine(dir, "all.ts")).Length);
            Assert.Equal(new FileInfo(source).Length / 188, all.PacketCount);
            Assert.Equal(new[] { MediaStreamType.Video, MediaStreamType.Audio }, program.ProgramStreams.Streams.Select(s => s.StreamType));
            Assert.Equal(VideoMediaTypes.mpeg2video, program.ProgramStreams.VideoStream0.VideoCodec);

            // The filtered file holds program 2 alone, under a rewritten PAT and PMT.
            var again = NewContext();
            // A fresh context with no outputs decodes the filtered file only to read its own
            // tables.
            await Run(new FileSource(Path.Combine(dir, "p2.ts")), again);
            var pmtPid = program.ProgramPmtPid;
            // Exactly one PAT entry remains: the PMT PID that program 2 had in the source, mapped
            // to program number 2.
            Assert.Equal(new Dictionary<ushort, ushort> { [pmtPid] = 2 }, again.ProgramAssociationTable.PidProgramNumberMap);
            var pmt = again.ProgramMapTables[pmtPid];
            // The rewritten PMT lists exactly the PES PIDs the filter allowed, compared as sorted
            // sets.
            Assert.Equal(program.AllowedPesPids.OrderBy(p => p), pmt.EsStreams.Select(e => e.ElementaryPid).OrderBy(p => p));
            // The rewritten PCR PID is the video stream's PID, which is held as a string and
            // parsed here.
            Assert.Equal(ushort.Parse(program.ProgramStreams.VideoStream0.Pid), pmt.PcrPid);
            // None of program 1's elementary PIDs is allowed, so no packet of the other program
            // could reach p2.ts.
            Assert.DoesNotContain(context.ProgramMapTables.Values.Single(t => t.ProgramNumber == 1).EsStreams, e => program.AllowedPesPids.Contains(e.ElementaryPid));
        }

        [Theory]
        [InlineData("libx264", VideoMediaTypes.h264)]
        [InlineData("libx265", VideoMediaTypes.hevc)]
        [InlineData("mpeg2video", VideoMediaTypes.mpeg2video)]
        // Field-coded: the picture is 16 macroblock rows, cropped by 4 units of 4 rows each.
        [InlineData("libx264 -flags +ildct+ilme", VideoMediaTypes.h264, true)]
        public async Task FindsVideoInfoAndSplitPoints(string encoder, VideoMediaTypes codec, bool interlaced = false)
        {
            var context = NewContext();
            var program = new ProgramDecodingContext(new ProgramFilterOptions());
            // The output list is empty: the filter serves only for what it records in program.
            var filter = new ProgramFilterTransform(Root, context, program, program.ProgramOptions, new List<IOutputBlock>(), Logger);

            await Run(new FileSource(Av("v.ts", encoder, 3)), context, filter);

            var video = program.VideoStreamInfo;
            Assert.Equal(codec, video.VideoCodec);
            // VideoSize is nullable, and .Value throws when no size was found, which fails the
            // test.
            Assert.Equal((320, 240), (video.VideoSize.Value.Width, video.VideoSize.Value.Height));
            Assert.Equal(interlaced, video.IsInterlaced);
            Assert.NotNull(program.LatestSplitPoint);
            // A key frame a second: split points one second apart.
            Assert.InRange(program.AverageGopDuration.TotalSeconds, 0.9, 1.1);
            // The initial stream info task must have finished without fault by the end of the run.
            Assert.True(program.InitialStreamInfoTask.IsCompletedSuccessfully);
        }

        [Theory]
        [InlineData("yuv420p", Mpeg2Profiles.Mpeg2ProfileMain)]
        [InlineData("yuv422p", Mpeg2Profiles.Mpeg2Profile422)]
        public async Task ReadsTheMpeg2ProfileAndLevel(string pixelFormat, Mpeg2Profiles profile)
        {
            var context = NewContext();
            var program = new ProgramDecodingContext(new ProgramFilterOptions());
            var filter = new ProgramFilterTransform(Root, context, program, program.ProgramOptions, new List<IOutputBlock>(), Logger);

            await Run(new FileSource(Make($"m_{pixelFormat}.ts", $"-f lavfi -i testsrc=size=320x240:rate=25 -t 1 -c:v mpeg2video -pix_fmt {pixelFormat} -f mpegts")), context, filter);

            // ffmpeg marks a 320x240 picture Main level: level code 8, or with the escape bit 4:2:2 at Main, 0x85.
            var video = (VideoStreamMpeg2)program.VideoStreamInfo;
            // Profile and level are compared as one pair, so a mismatch shows both values.
            Assert.Equal((profile, Mpeg2Levels.Mpeg2LevelML), (video.Mpeg2Profile, video.Mpeg2Level));
        }

        [Fact]
        public async Task SendsAndReceivesOverUdp()
        {
            var source = Av("u.ts", "libx264", 8);
            // FreePort supplies an unused datagram port for the loopback exchange.
            var port = FreePort(SocketType.Dgram);
            var receiving = NewContext();
            var received = Path.Combine(Path.GetDirectoryName(source), "received.ts");
            var receiver = new UdpReceiver2(IPAddress.Loopback, port, false, Logger, receiving.CancellationToken);
            var writer = new FileStreamWriter(Root, receiving, received, true, Logger);
            // RunAsync is started but not awaited, so the receiving graph listens while the
            // sending run below goes on.
            using var runner = new DecodingGraphRunner(Root, receiver, new List<IOutputBlock> { writer }, Logger, receiving);
            var receive = runner.RunAsync();

            var sender = new UdpSender(Root, IPAddress.Loopback, port, Logger, NewContext());
            // The sender is driven by a second, separate graph with its own context.
            await Run(new FileSource(source), NewContext(), sender);
            // The pause gives the last datagrams time to arrive before the receiver is stopped.
            await Task.Delay(500);
            // A network input has no end: the runner is stopped.
            runner.Cancel();
            await Assert.ThrowsAnyAsync<System.OperationCanceledException>(() => receive);

            Assert.Equal(new FileInfo(source).Length / 188, sender.PacketCount);
            // The receiver hands data on in blocks of 1056 packets.
            Assert.InRange(sender.PacketCount, 1056, 100000);
            // Only whole blocks reach the writer: e.g. 5,000 sent packets give 5000 / 1056 = 4
            // blocks, so 4,224 are written.
            Assert.Equal(sender.PacketCount / 1056 * 1056, writer.PacketCount);
            // The receiving graph decoded a PAT from the UDP data alone.
            Assert.NotNull(receiving.ProgramAssociationTable);
        }
    }
}
