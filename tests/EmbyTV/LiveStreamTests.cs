/*
 * Starts a full server host in a new temporary data folder with the live TV part added, swaps in
 * factories for live and recording streams, and drives streams end to end. Sources come from a
 * loopback HTTP listener or a local file made by ffmpeg. Each test opens a stream through the live
 * TV manager, polls until segments appear, reads the playlist and files through the server's own
 * API, and closes the stream. xUnit builds a new instance, and so a new host, for every test;
 * Dispose stops it and puts back the static library manager the host replaced.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Emby.LiveTV;
using Emby.LiveTV.TunerHosts;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.IO;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Serialization;
using MediaBrowser.ServerCore;
using Xunit;
using static Tests.EmbyTV.TsFixtures;

namespace Tests.EmbyTV
{
    // Shares the "server" collection: the library sets the static BaseItem.LibraryManager, restored after each test.
    [Collection("server")]
    public sealed class LiveStreamTests : IDisposable
    {
        /// <summary>
        /// Captured before the host starts and sets the static, so Dispose can put the earlier
        /// value back for the next test in the collection.
        /// </summary>
        private readonly ILibraryManager _previousLibrary = BaseItem.LibraryManager;
        private readonly ServerHost _host;
        private readonly LiveTvManager _liveTv;
        private readonly HttpClient _client;

        /// <summary>The core with this part and the live stream factories, as the start hands them in.</summary>
        public LiveStreamTests()
        {
            // The prefix only names the folder; every run gets a new one, so stored options never
            // carry over from another test.
            var dir = Directory.CreateTempSubdirectory("s019").FullName;
            Directory.CreateDirectory(Path.Combine(dir, "config"));
            // Written before Start so the start-up upgrade has a stored file to rewrite. The HTTP
            // segment test still expects about ten minutes of segments with this one-minute value.
            File.WriteAllText(Path.Combine(dir, "config", "livetv.json"), "{ \"BufferLimitInMinutes\": 1 }");
            _host = new ServerHost(dir, 0);
            _host.AddParts(new[] { typeof(SharedHttpPipelineSource).Assembly });
            // Parts are added before Start; the options rewrite checked by the first test happens
            // during Start.
            _host.Start();
            _liveTv = (LiveTvManager)_host.Resolve<ILiveTvManager>();
            // Gives the manager a way to build the HTTP pipeline source from a media source, with
            // a fixed tuner host id and the host's services; the HTTP and HLS tests open their
            // streams through this.
            _liveTv.LiveStreamFactory = source => new SharedHttpPipelineSource(_host.Resolve<IStreamHelper>(), source, new TunerHostInfo { Id = "t" }, _liveTv,
                _host.Resolve<IFileSystem>(), _host.Resolve<IIOManager>(), _host.LogManager, _host.Resolve<IServerConfigurationManager>(), _host);
            // The recording stream reads the file at the source's own path; the growing-recording
            // test expects its first bytes served unchanged.
            _liveTv.RecordingStreamFactory = source => new SharedFileStream(source, new TunerHostInfo { Id = "t" }, source.Path, _liveTv,
                _host.Resolve<IFileSystem>(), _host.Logger, _host.ApplicationPaths, _host, _host.Resolve<IStreamHelper>());
            // Same loopback base address that the rewritten stream paths are asserted against
            // below.
            _client = new HttpClient { BaseAddress = new Uri(_host.GetLocalApiUrl("127.0.0.1")) };
        }

        /// <summary>
        /// Order: client first, then the host, then the static library manager captured in the
        /// field.
        /// </summary>
        public void Dispose()
        {
            _client.Dispose();
            _host.Dispose();
            BaseItem.LibraryManager = _previousLibrary;
        }

        [Fact]
        public async Task UpgradeChannelOptionsRunsAtStart()
        {
            // The entry point wrote the stored options back in the current format.
            var text = await File.ReadAllTextAsync(Path.Combine(_host.ApplicationPaths.ConfigurationDirectoryPath, "livetv.json"));
            // The expected text is the serializer's own output for the same value, so the check
            // depends only on whether the file was rewritten through the serializer, not on any
            // formatting written by hand.
            Assert.Equal(_host.Resolve<IJsonSerializer>().SerializeToString(new LiveTvOptions { BufferLimitInMinutes = 1 }), text);
        }

        [Fact]
        public async Task HttpStream_IsCutIntoSegments_Served_Evicted_AndReopenedAfterADrop()
        {
            // Eleven minutes, one key frame a second: past the ten-minute buffer floor.
            var file = Av("long.ts", "libx264 -preset ultrafast", 660, "64x48");
            var bytes = await File.ReadAllBytesAsync(file);
            // Connection count, written from the listener's handler tasks and read by the wait
            // below, hence the Interlocked increment.
            var requests = 0;
            using var listener = Serve(async context =>
            {
                // The first connection drops halfway; the stream must reopen it.
                var first = Interlocked.Increment(ref requests) == 1;
                context.Response.ContentType = "video/mp2t";
                // The first response sends only the first half of the file (a 1000-byte file would
                // send 500 bytes); every later one sends all of it.
                await context.Response.OutputStream.WriteAsync(bytes.AsMemory(0, first ? bytes.Length / 2 : bytes.Length));
                if (first)
                {
                    // Abort resets the connection instead of ending the body cleanly, so the
                    // reader sees a drop mid-stream; this forces the second request and the
                    // discontinuity asserted below.
                    context.Response.Abort();
                }
                else
                {
                    context.Response.Close();
                }
            }, out var url);

            var stream = await _liveTv.OpenLiveStream(new MediaSourceInfo { Path = url + "live.ts", Protocol = MediaProtocol.Http, IsInfiniteStream = true }, false, CancellationToken.None);
            var segmented = (ISegmentedLiveStream)stream;
            // The media source is rewritten to point at the server's own API rather than the
            // remote URL, and both the path and the direct-stream URL carry the stream's UniqueId.
            Assert.Equal(_host.GetLocalApiUrl("127.0.0.1") + "/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/stream.ts", ((Emby.LiveTV.LiveStream)stream).MediaSource.Path);
            Assert.Equal("/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/hls/master.m3u8", ((Emby.LiveTV.LiveStream)stream).MediaSource.DirectStreamUrl);

            // True once the reconnect has happened and the oldest kept segment has a sequence
            // number above 0, meaning segments were evicted from the front; ?. keeps the check
            // false instead of throwing while no segment exists yet.
            await WaitFor(() => requests >= 2 && segmented.GetSegments().FirstOrDefault()?.SequenceNumber > 0);
            var segments = segmented.GetSegments();
            // The kept segments total ten minutes with 0.1 minute of slack; for example, 200
            // segments of 3 seconds are exactly 10 minutes.
            Assert.True(segments.Sum(s => s.Duration.TotalMinutes) <= 10.1);
            // All but at most three segments must last 3 seconds within 0.05 seconds; with 150
            // segments, between 147 and 150 must match.
            Assert.InRange(segments.Count(s => Math.Abs(s.Duration.TotalSeconds - 3) < 0.05), segments.Count - 3, segments.Count);
            Assert.Contains(segments, s => s.IsDiscontinuity);

            // The stream goes on meanwhile: the playlist is checked on its own.
            var playlist = await _client.GetStringAsync("/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/hls/live.m3u8");
            var lines = playlist.Split('\n', StringSplitOptions.RemoveEmptyEntries);
            // A media sequence above 0 shows the playlist has also dropped its earliest entries.
            Assert.True(int.Parse(lines.Single(l => l.StartsWith("#EXT-X-MEDIA-SEQUENCE:")).Split(':')[1]) > 0);
            Assert.Contains("#EXTINF:3.000,", lines);
            // The last non-empty line is taken as a segment URI relative to the hls folder, so the
            // playlist must end with a URI and not a tag.
            var segment = await _client.GetByteArrayAsync("/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/hls/" + lines.Last());
            // Each segment starts with the PAT.
            Assert.Equal(new byte[] { 0x47, 0x40, 0x00 }, segment.Take(3));

            // The folder of the first segment is taken as the stream's segment folder;
            // CloseLiveStream must remove it.
            var folder = Path.GetDirectoryName(segments[0].Path);
            await _liveTv.CloseLiveStream(stream.UniqueId);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public async Task HlsPlaylist_SegmentsAreFetchedAndCut()
        {
            // ffmpeg writes a finished HLS playlist with 2-second segments and a key frame a
            // second, 12 seconds in all.
            var playlist = Make("index.m3u8", "-f lavfi -i testsrc=size=64x48:rate=25 -t 12 -c:v libx264 -g 25 -f hls -hls_time 2 -hls_list_size 0 -hls_playlist_type vod");
            var dir = Path.GetDirectoryName(playlist);
            using var listener = Serve(async context =>
            {
                // Every request, whether playlist or segment, is answered from the ffmpeg output
                // folder by file name, so the relative segment URIs in the playlist resolve
                // against the listener.
                var name = Path.GetFileName(context.Request.Url.AbsolutePath);
                context.Response.ContentType = name.EndsWith(".m3u8") ? "application/vnd.apple.mpegurl" : "video/mp2t";
                await context.Response.OutputStream.WriteAsync(await File.ReadAllBytesAsync(Path.Combine(dir, name)));
                context.Response.Close();
            }, out var url);

            var stream = await _liveTv.OpenLiveStream(new MediaSourceInfo { Path = url + "index.m3u8", Protocol = MediaProtocol.Http, IsInfiniteStream = true }, false, CancellationToken.None);
            Assert.Equal(_host.GetLocalApiUrl("127.0.0.1") + "/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/stream.ts", ((Emby.LiveTV.LiveStream)stream).MediaSource.Path);
            var segmented = (ISegmentedLiveStream)stream;
            await WaitFor(() => segmented.GetSegments().Count >= 3);
            // The source's 2-second segments are recut into 3-second ones; precision 1 compares
            // the durations rounded to one decimal place.
            Assert.All(segmented.GetSegments().Take(3), s => Assert.Equal(3, s.Duration.TotalSeconds, 1));
            await _liveTv.CloseLiveStream(stream.UniqueId);
        }

        [Fact]
        public async Task HlsPlaylist_WithATagBetweenEachDurationAndItsUri_IsFetched()
        {
            var playlist = Make("index.m3u8", "-f lavfi -i testsrc=size=64x48:rate=25 -t 9 -c:v libx264 -g 25 -f hls -hls_time 2 -hls_list_size 0 -hls_playlist_type vod");
            var dir = Path.GetDirectoryName(playlist);
            // A date-time tag may stand between a segment's #EXTINF and its URI.
            var text = string.Join("\n", File.ReadAllLines(playlist).SelectMany(l => l.StartsWith("#EXTINF:") ? new[] { l, "#EXT-X-PROGRAM-DATE-TIME:2024-01-01T00:00:00.000Z" } : new[] { l }));
            using var listener = Serve(async context =>
            {
                var name = Path.GetFileName(context.Request.Url.AbsolutePath);
                context.Response.ContentType = name.EndsWith(".m3u8") ? "application/vnd.apple.mpegurl" : "video/mp2t";
                await context.Response.OutputStream.WriteAsync(name == "index.m3u8" ? System.Text.Encoding.UTF8.GetBytes(text) : await File.ReadAllBytesAsync(Path.Combine(dir, name)));
                context.Response.Close();
            }, out var url);

            var stream = await _liveTv.OpenLiveStream(new MediaSourceInfo { Path = url + "index.m3u8", Protocol = MediaProtocol.Http, IsInfiniteStream = true }, false, CancellationToken.None);
            // Two segments are enough to show the URIs were found past the inserted tags.
            await WaitFor(() => ((ISegmentedLiveStream)stream).GetSegments().Count >= 2);
            await _liveTv.CloseLiveStream(stream.UniqueId);
        }

        [Fact]
        public void ReconnectLimit_CountsAttemptsAtTheSameInstant()
        {
            // Allows 2 retries in a five-minute window.
            var limit = new LimitingRetryHandler { { TimeSpan.FromMinutes(5), 2 } };
            var now = DateTimeOffset.UtcNow;
            // Both attempts carry the same timestamp and each must still count, so two
            // registrations reach the limit and the next retry is refused.
            limit.RegisterAttempt(now);
            limit.RegisterAttempt(now);
            Assert.False(limit.IsRetryAllowed(out var message));
            Assert.Contains("2 retries", message);
        }

        [Fact]
        public async Task GrowingRecording_IsServedAsTheLocalStream()
        {
            // A two-second local file is opened as the recording.
            var file = Av("rec.ts", "libx264", 2);
            var stream = await _liveTv.OpenLiveStream(new MediaSourceInfo { Path = file, Protocol = MediaProtocol.File }, true, CancellationToken.None);
            Assert.Equal(_host.GetLocalApiUrl("127.0.0.1") + "/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/stream.ts", ((Emby.LiveTV.LiveStream)stream).MediaSource.Path);

            // ResponseHeadersRead returns as soon as the headers arrive, so the body is read as it
            // is served; without it the call would first wait for the whole body.
            using var response = await _client.GetAsync("/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/stream.ts", HttpCompletionOption.ResponseHeadersRead);
            var body = await response.Content.ReadAsStreamAsync();
            // Twenty transport packets of 188 bytes, 3760 bytes in all; the served stream must
            // begin with exactly the file's first 3760 bytes.
            var head = new byte[188 * 20];
            await body.ReadExactlyAsync(head);
            Assert.Equal((await File.ReadAllBytesAsync(file)).Take(head.Length), head);

            await _liveTv.CloseLiveStream(stream.UniqueId);
        }

        /// <summary>
        /// Polls every 100 ms at most 300 times, about 30 seconds, then asserts the condition once
        /// more, so a timeout fails the test instead of returning quietly.
        /// </summary>
        private static async Task WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 300 && !condition(); i++)
            {
                await Task.Delay(100);
            }

            Assert.True(condition());
        }
    }
}
