/*
 * Tests live TV channels against a started server. The constructor serves a media folder over a
 * local HttpListener and starts an OwnServer whose library holds three channels: an HTTP transport
 * stream and an HLS playlist from that listener, and a recording file in the folder. Each test
 * first puts its media in the folder, then opens the channel through /LiveStreams/Open and checks
 * the returned media source. It reads the served stream back with ffprobe and, in most tests,
 * closes it and expects the stream URL to answer 404. The last test instead goes through the
 * generated API client to the listing providers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Emby.ApiClient.Api;
using Emby.ApiClient.Client;
using MediaBrowser.ServerCore;
using Tests.Common;
using Xunit;
using static Tests.EmbyTV.TsFixtures;

namespace Tests.EmbyTV
{
    /// <summary>Live TV channels of the library, opened by a client of the started program.</summary>
    [Collection("server")]
    public sealed class LiveChannelTests : IDisposable
    {
        /// <summary>
        /// Shared ffmpeg input and encode arguments: 320x240 test video at 25 fps with a 440 Hz
        /// tone, x264 with a key frame every 25 frames (one a second) and AAC audio; callers append
        /// the duration and output format.
        /// </summary>
        private const string AvArgs = "-f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine=frequency=440 -c:v libx264 -preset ultrafast -g 25 -pix_fmt yuv420p -c:a aac";

        /// <summary>The channel's 30 seconds, made once a run and copied where a test serves it.</summary>
        private static readonly Lazy<string> LiveTs = new(() => Make("live.ts", AvArgs + " -t 30 -f mpegts"));

        /// <summary>
        /// The folder the listener serves from, created fresh for each test instance.
        /// </summary>
        private readonly string _media = Directory.CreateTempSubdirectory("m019").FullName;
        private readonly HttpListener _listener;
        private readonly OwnServer _server;
        private readonly HttpClient _client;

        /// <summary>The program on a library of three channels: an HTTP transport stream, an HLS playlist and a recording.</summary>
        public LiveChannelTests()
        {
            // The handler answers the listener's requests, and url is the base address used for
            // the channel paths.
            _listener = Serve(async context =>
            {
                // The request path, less its leading slash, names a file under _media; a missing
                // file makes ReadAllBytesAsync throw.
                var file = Path.Combine(_media, context.Request.Url.AbsolutePath.TrimStart('/'));
                var bytes = await File.ReadAllBytesAsync(file);
                context.Response.ContentType = file.EndsWith(".m3u8") ? "application/vnd.apple.mpegurl" : "video/mp2t";
                if (file.EndsWith("live.ts"))
                {
                    // The channel sends its 30 seconds as a tuner would, at twice the real pace.
                    var chunk = bytes.Length / 60 / 188 * 188;
                    for (var offset = 0; offset < bytes.Length; offset += chunk)
                    {
                        // Math.Min trims the last write, which is short when the length does not
                        // divide into whole chunks.
                        await context.Response.OutputStream.WriteAsync(bytes.AsMemory(offset, Math.Min(chunk, bytes.Length - offset)));
                        await Task.Delay(250);
                    }
                }
                else
                {
                    await context.Response.OutputStream.WriteAsync(bytes);
                }

                // Closing the response ends the stream for the reader.
                context.Response.Close();
            }, out var url);
            // The JSON array is the library: two channel paths point at the listener's url, and
            // the recording points straight at a file in _media.
            _server = new OwnServer(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Common", "users.json")), System.Text.Json.JsonSerializer.Serialize(new[]
            {
                new { Type = "TvChannel", InternalId = 9001, Name = "TS", Path = url + "live.ts" },
                new { Type = "TvChannel", InternalId = 9002, Name = "HLS", Path = url + "hls/index.m3u8" },
                new { Type = "TvChannel", InternalId = 9003, Name = "Recording", Path = Path.Combine(_media, "rec.ts") },
            }));
            // Every request goes to the server's local API and carries the admin token.
            _client = new HttpClient { BaseAddress = new Uri(_server.Host.GetLocalApiUrl("127.0.0.1")) };
            _client.DefaultRequestHeaders.Add(HttpServer.TokenHeader, ServerFixture.AdminToken);
        }

        public void Dispose()
        {
            // The client is disposed first, then the server, and the listener last.
            _client.Dispose();
            _server.Dispose();
            _listener.Close();
        }

        [Fact]
        public async Task HttpTransportStream_OpensProbedAndServed()
        {
            // The shared 30 s file is copied into the served folder before channel 9001 is opened.
            File.Copy(LiveTs.Value, Path.Combine(_media, "live.ts"));
            await Close(await OpenAndProbe("9001"));
        }

        [Fact]
        public async Task HlsPlaylist_OpensProbedAndServed()
        {
            // Make's whole output folder, with the playlist and its segments, is moved to
            // _media/hls so that hls/index.m3u8 resolves.
            Directory.Move(Path.GetDirectoryName(Make("index.m3u8", AvArgs + " -t 15 -f hls -hls_time 2 -hls_list_size 0 -hls_playlist_type vod")), Path.Combine(_media, "hls"));
            await Close(await OpenAndProbe("9002"));
        }

        [Fact]
        public async Task GrowingRecording_OpensProbedAndServed_AndIsKeptOnClose()
        {
            var file = Path.Combine(_media, "rec.ts");
            // ffmpeg writes a 60 s real-time recording and flushes packets, so the file grows
            // while the test runs.
            using var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -hide_banner -loglevel error -re " + AvArgs + " -t 60 -flush_packets 1 -f mpegts " + file));
            try
            {
                // Waits up to 10 s for the file to reach 100,000 bytes before the channel is
                // opened.
                for (var i = 0; i < 100 && (!File.Exists(file) || new FileInfo(file).Length < 100000); i++)
                {
                    await Task.Delay(100);
                }

                await Close(await OpenAndProbe("9003"));
                var length = new FileInfo(file).Length;
                // Within 5 s of the close, the file must grow again, so closing the channel left
                // the recording in place and still being written.
                for (var i = 0; i < 50 && new FileInfo(file).Length == length; i++)
                {
                    await Task.Delay(100);
                }

                Assert.True(new FileInfo(file).Length > length, "ffmpeg goes on writing the recording");
            }
            finally
            {
                // Killing ffmpeg in finally stops it from outliving a failed assertion.
                ffmpeg.Kill();
            }
        }

        [Fact]
        public async Task LiveHls_SharesTheChannelStream_WhichClosesAfterItsLastConsumer()
        {
            File.Copy(LiveTs.Value, Path.Combine(_media, "live.ts"));
            var liveStreamId = await OpenAndProbe("9001");

            // The master playlist starts no transcode and lets go of the channel again.
            using (var master = await _client.GetAsync("/Videos/9001/master.m3u8?Container=ts&VideoCodec=h264&AudioCodec=aac&DeviceId=d1&PlaySessionId=p1"))
            {
                // The master playlist refers to the main.m3u8 media playlist.
                Assert.Contains("main.m3u8", await master.Content.ReadAsStringAsync());
            }

            // MaxWidth=160 is below the source's 320 width; the same DeviceId and PlaySessionId
            // later name this encoding for deletion.
            using var playlist = await _client.GetAsync("/Videos/9001/live.m3u8?Container=ts&VideoCodec=h264&AudioCodec=aac&DeviceId=d1&PlaySessionId=p1&MaxWidth=160");
            Assert.Equal(HttpStatusCode.OK, playlist.StatusCode);
            Assert.Contains("#EXTINF", await playlist.Content.ReadAsStringAsync());

            // The transcode reads the open stream: the client's close leaves it to the transcode, whose stop closes it.
            Assert.Equal(HttpStatusCode.NoContent, (await _client.PostAsJsonAsync("/LiveStreams/Close", new { LiveStreamId = liveStreamId })).StatusCode);
            Assert.Equal(HttpStatusCode.OK, await StreamStatus(liveStreamId));
            (await _client.DeleteAsync("/Videos/ActiveEncodings?DeviceId=d1&PlaySessionId=p1")).EnsureSuccessStatusCode();
            // Deleting the active encodings for that device and play session stops the transcode,
            // and only then is the stream gone.
            Assert.Equal(HttpStatusCode.NotFound, await StreamStatus(liveStreamId));
        }

        [Fact]
        public async Task GuideProvider_IsListed_AndRefusedByTheLicenceCheck()
        {
            var configuration = new Configuration { BasePath = _server.Host.GetLocalApiUrl("127.0.0.1") };
            configuration.DefaultHeaders[HttpServer.TokenHeader] = ServerFixture.AdminToken;
            // The generated API client points at the same server, with the admin token in its
            // default headers.
            var api = new LiveTvServiceApi(new ApiClient(configuration));

            var available = await api.GetLivetvListingprovidersAvailable();
            Assert.Contains(available.Data, p => p.Id == "embygn" && !string.IsNullOrEmpty(p.Name));
            var lineups = await api.GetLivetvListingprovidersLineups(type: "embygn", location: "10001", country: "US");
            // A lineup request for that provider fails with 500, and its body holds the licence
            // message checked below.
            Assert.Equal(HttpStatusCode.InternalServerError, lineups.StatusCode);
            Assert.Contains("Premiere", lineups.Content);
        }

        /// <summary>Opens the channel through the program; its probed local stream is read back by ffprobe.</summary>
        private async Task<string> OpenAndProbe(string itemId)
        {
            using var response = await _client.PostAsJsonAsync("/LiveStreams/Open", new { ItemId = itemId });
            // On failure the response body becomes the assertion message.
            Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
            var source = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("MediaSource");
            var liveStreamId = source.GetProperty("LiveStreamId").GetString();
            var streamUrl = _client.BaseAddress + "LiveTv/LiveStreamFiles/" + liveStreamId + "/stream.ts";
            // The returned Path must be the server's own stream URL for this live stream, not the
            // channel's source address.
            Assert.Equal(streamUrl, source.GetProperty("Path").GetString());
            Assert.Contains(source.GetProperty("MediaStreams").EnumerateArray(), s => s.GetProperty("Codec").GetString() == "h264");

            // ffprobe prints one codec name per stream, in CSV form without a prefix.
            var info = new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name -of csv=p=0 " + streamUrl) { RedirectStandardOutput = true, RedirectStandardError = true };
            using var ffprobe = Process.Start(info);
            // Both pipes are read before waiting, so a full pipe cannot block ffprobe.
            var output = ffprobe.StandardOutput.ReadToEndAsync();
            var error = ffprobe.StandardError.ReadToEndAsync();
            Assert.True(ffprobe.WaitForExit(60000), "ffprobe timed out");
            // Trailing commas are trimmed and duplicates dropped, so the sorted set must be
            // exactly aac and h264; the message holds ffprobe's output and errors.
            Assert.True(new[] { "aac", "h264" }.SequenceEqual((await output).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim(',')).Distinct().Order()), await output + await error);
            return liveStreamId;
        }

        private async Task Close(string liveStreamId)
        {
            // Close answers 204, and the stream URL then answers 404.
            Assert.Equal(HttpStatusCode.NoContent, (await _client.PostAsJsonAsync("/LiveStreams/Close", new { LiveStreamId = liveStreamId })).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, await StreamStatus(liveStreamId));
        }

        private async Task<HttpStatusCode> StreamStatus(string liveStreamId)
        {
            // ResponseHeadersRead returns once the headers arrive, so only the status is read and
            // a live stream that may not end is not downloaded.
            using var response = await _client.GetAsync("/LiveTv/LiveStreamFiles/" + liveStreamId + "/stream.ts", HttpCompletionOption.ResponseHeadersRead);
            return response.StatusCode;
        }
    }
}
