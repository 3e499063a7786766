/*
 * Tests of the media encoding part against the shared server of the "server" collection, on the
 * test video MediaEncodingTests makes. AddTestMovie probes that video, adds it to the library as a
 * Movie and runs the hardware detection task, returning the id the other tests pass to the
 * encoder, the command builder or the HTTP routes. Some tests build encoding state by hand and
 * check the ffmpeg command line, the filter-chain state or a job's progress without running
 * ffmpeg; others run a real encode or a live HLS session. HardwareChain sets up a filter builder
 * whose input already sits in a hardware context.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Emby.Ffmpeg.Lib.Muxers;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Containers;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Session.Transcoding;
using MediaBrowser.Model.Tasks;
using Tests.Common;
using Xunit;

namespace Tests.EmbyServerMediaEncoding
{
    /// <summary>
    /// xUnit hands the shared ServerFixture to the constructor, so items and jobs made here stay on
    /// the one server for later tests.
    /// </summary>
    [Collection("server")]
    public class EncodingJobsTests
    {
        private readonly ServerFixture server;

        public EncodingJobsTests(ServerFixture server)
        {
            this.server = server;
        }

        internal static async Task<string> AddTestMovie(ServerFixture server, bool interlaced = false)
        {
            var path = MediaEncodingTests.TestVideo(interlaced);
            // The probe gives the streams and runtime the Movie item carries.
            var info = await server.Host.Resolve<IMediaProbeManager>().GetMediaInfo(new MediaInfoRequest { MediaType = DlnaProfileType.Video, MediaSource = new MediaSourceInfo { Path = path, Protocol = MediaProtocol.File } }, CancellationToken.None);
            var movie = new Movie { Name = "Test Pattern", Path = path, Container = "mkv", MediaStreams = info.MediaStreams.ToArray(), RunTimeTicks = info.RunTimeTicks };
            ((MediaBrowser.ServerCore.LibraryManager)server.Host.Resolve<ILibraryManager>()).CreateItem(movie);
            // Single throws unless exactly one exported task has the key HardwareDetection.
            var detection = server.Host.GetExports<IScheduledTask>().Single(t => t.Key == "HardwareDetection");
            // Each call runs the detection again before returning the id.
            await detection.Execute(CancellationToken.None, new Progress<double>());
            // Invariant culture keeps the digits plain in the routes the id goes into.
            return movie.InternalId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public async Task AudioIsConvertedToAFile()
        {
            var id = await AddTestMovie(server);

            // EncodeAudio returns the output file's path, which is then probed.
            var output = await server.Host.Resolve<IMediaEncoder>().EncodeAudio(new EncodingJobOptions { Id = id, AudioCodec = "mp3", Container = "mp3" }, new Progress<double>(), CancellationToken.None);

            var info = await server.Host.Resolve<IMediaProbeManager>().GetMediaInfo(new MediaInfoRequest { MediaType = DlnaProfileType.Audio, MediaSource = new MediaSourceInfo { Path = output, Protocol = MediaProtocol.File } }, CancellationToken.None);
            // Single also checks that the output has exactly one audio stream.
            Assert.Equal("mp3", info.MediaStreams.Single(s => s.Type == MediaBrowser.Model.Entities.MediaStreamType.Audio).Codec);
        }

        [Fact]
        public async Task HlsCommandLineScalesAndDeinterlaces()
        {
            var id = await AddTestMovie(server, interlaced: true);
            var item = server.Host.Resolve<ILibraryManager>().GetItemById(id);
            var source = new MediaSourceInfo { Id = id, Path = item.Path, Protocol = MediaProtocol.File, Container = "mkv", MediaStreams = item.MediaStreams.ToList(), RunTimeTicks = item.RunTimeTicks };
            // HLS state filled by hand: ts container, h264 and aac, width capped at 160 and the
            // deinterlace stream option set.
            var state = new StreamState(new NullLogger(), null, TranscodingJobType.Hls)
            {
                Request = new StreamRequest { Id = id, Container = "ts", VideoCodec = "h264", AudioCodec = "aac", MaxWidth = 160, StreamOptions = { ["deinterlace"] = "true" } },
                IsVideoRequest = true,
                OutputVideoCodec = "h264",
                SegmentMuxer = "segment",
            };
            // Attaching the source gives the state its input streams; the segment container then
            // follows from the request.
            EncodingHelpers.AttachMediaSourceInfo(state, source, null, server.Host.Resolve<IFfmpegManager>());
            EncodingHelpers.SetSegmentContainer(state);

            // Playlist path, start position 0, an event playlist, the segment URL prefix and the
            // segment extension.
            var line = new TranscodingCommandBuilder(server.Host)
                .HlsGetCommandLineArguments("/tmp/hls/live.m3u8", state, 0, hls.hls_playlist_typeEnum.@event, "hls/live/", ".ts")
                .BuildCommandLine();

            Assert.Contains("-i " + item.Path, line);
            // yadif appears because the source is interlaced and deinterlacing was asked for.
            Assert.Contains("yadif", line);
            // 320x240 capped at width 160 keeps the 4:3 shape: 240 * 160 / 320 = 120.
            Assert.Contains("scale=width=160:height=120", line);
            Assert.Contains("-c:v:0 libx264", line);
            // Segment files take the playlist's folder and name with a counter: live.m3u8 gives
            // live_%d.ts.
            Assert.Contains("-f segment /tmp/hls/live_%d.ts", line);
        }

        /// <summary>A filter chain on a stream that a decoder left in a hardware context, with its software pixel format there.</summary>
        private static StateTrackingFilterBuilder HardwareChain(HardwareContexts context, ColorFormats swPixelFormat, out FfmpegCommand command, out ValidationLog log)
        {
            command = new FfmpegCommand();
            // One video stream, so input.Video0 is where the chain starts.
            var input = command.AddInput(new InputStreamContainer(new StreamBase[] { new VideoStream() }) { Url = "in.mkv" });
            log = new ValidationLog(new NullLogger());
            // The hardware pixel format is derived from the context; the software format is what
            // the frames hold underneath.
            var state = new VideoProcessingState { HardwareContext = context, PixelFormat = HardwareColorHelper.GetHwPixelFormatFromHwContext(context), SwPixelFormat = swPixelFormat };
            return new StateTrackingFilterBuilder(command, input.Video0, state, log);
        }

        [Fact]
        public void DownloadedFramesKeepTheirBitDepth()
        {
            // VAAPI cannot map to CUDA: the 10-bit frames go through software and keep their 10 bits.
            var chain = HardwareChain(HardwareContexts.VAAPI, ColorFormats.yuv420p10, out var command, out _);
            chain.EnsureHardwareContext(HardwareContexts.CUDA, null);
            // The chain reaches the command line once its output is mapped to an encoder.
            command.AddOutput("out.mkv", null, null).MapInputStream(chain.ChainOutput, new libx265());

            Assert.Equal(ColorFormats.yuv420p10, chain.CurrentState.SwPixelFormat);
            // Download, a format filter at yuv420p10, then upload into the new context.
            Assert.Contains("hwdownload[f0];[f0]format=pix_fmts=yuv420p10[f1];[f1]hwupload", command.BuildCommandLine());
        }

        [Fact]
        public void QsvScaleIsRecordedAsAQsvStep()
        {
            var chain = HardwareChain(HardwareContexts.QSV, ColorFormats.nv12, out _, out var log);
            chain.Append(new scale_qsv { Width = "1280", Height = "720" });

            // Single checks that the filter logs one pipeline step and no more.
            var step = log.VideoPipelineInfo.Single();
            Assert.Equal(VpStepTypes.Scale, step.StepType);
            // The step carries the QSV context's description as its hardware name.
            Assert.Equal(HardwareContexts.QSV.GetDescription(), step.HardwareContextName);
        }

        [Fact]
        public void LowBitrateScalesDownUnderAHeightCapThatCoversTheInput()
        {
            // 1 Mbps out of a 10 Mbps 1920x1080 source: the table allows 720 wide, whatever the 1080 cap.
            var options = ResolutionNormalizer.Normalize(10000000, 1920, 1080, "h264", 1000000, 1.0, null, 1080);
            Assert.Equal(720, options.MaxWidth);
            Assert.Null(options.MaxHeight);

            // 10 Mbps out of 20 Mbps: the table width covers the source, but the caller's 720 height cap still holds.
            options = ResolutionNormalizer.Normalize(20000000, 1920, 1080, "h264", 10000000, 1.0, null, 720);
            Assert.Null(options.MaxWidth);
            Assert.Equal(720, options.MaxHeight);
        }

        [Fact]
        public void PaddedProgressLineMovesALiveJob()
        {
            // ffmpeg pads its progress values ("fps= 25"); a live source has no runtime, so the report rests on the frame rate.
            var state = new StreamState(new NullLogger(), null, TranscodingJobType.Hls)
            {
                Request = new StreamRequest(),
                TranscodingJob = new TranscodingJob("play2", "dev2", "/tmp/hls2/live.m3u8", TranscodingJobType.Hls),
            };
            // The reader updates the state's transcoding job from each ffmpeg line it is handed.
            var reader = new Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions.TranscodingStateReader(state, server.Host.Resolve<IFfmpegManager>().FfmpegCapabilities, new Emby.ProcessRun.Extensions.ProcessCpuMonitor(new NullLogger()), null);

            // ffmpeg writes progress to standard error, so the line goes to OnErrorDataReceived.
            reader.OnErrorDataReceived("frame=   50 fps= 25 q=-1.0 size=     256kB time=00:00:02.00 bitrate=1048.6kbits/s speed=1.01x");

            // 50 frames at 25 fps and time=00:00:02.00 both make 2 s, that is 20,000,000 ticks.
            Assert.Equal(TimeSpan.FromSeconds(2).Ticks, state.TranscodingJob.TranscodingPositionTicks);
        }

        [Fact]
        public async Task LivePlaylistAndSegmentsAreServed()
        {
            var id = await AddTestMovie(server);
            using var client = server.Client(ServerFixture.AdminToken);
            // The device and play session ids let the test find and stop this job later.
            using var response = await client.GetAsync("/Videos/" + id + "/live.m3u8?Container=ts&VideoCodec=h264&AudioCodec=aac&DeviceId=dev1&PlaySessionId=play1&MaxWidth=160");
            var playlist = await response.Content.ReadAsStringAsync();
            // The playlist text is the failure message, so an error body shows in the test output.
            Assert.True(response.IsSuccessStatusCode, playlist);
            Assert.Contains("#EXTINF", playlist);

            // The segments listed are served, as MPEG-TS (sync byte 0x47).
            var segment = playlist.Split('\n').First(l => l.EndsWith(".ts", StringComparison.Ordinal));
            // The segment name is relative, so it goes under the item's /Videos/{id}/ path.
            var bytes = await client.GetByteArrayAsync("/Videos/" + id + "/" + segment);
            // MPEG-TS packets are 188 bytes long, so the sync byte sits at 0 and again at 188.
            Assert.True(bytes.Length > 188 && bytes[0] == 0x47 && bytes[188] == 0x47);

            // Stopping the play session's encoding ends its job.
            var encodings = server.Host.Resolve<Emby.Server.MediaEncoding.Encoder.EncodingManager>();
            // Taken before the stop, so its runner can still be checked afterwards.
            var job = encodings.GetTranscodingJob("play1");
            using var stop = await client.DeleteAsync("/Videos/ActiveEncodings?DeviceId=dev1&PlaySessionId=play1");
            Assert.True(stop.IsSuccessStatusCode);
            Assert.Null(encodings.GetTranscodingJob("play1"));
            // The job is gone from the manager and its process runner has stopped.
            Assert.False(job.Runner.IsRunning);
        }
    }
}
