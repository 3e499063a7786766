/*
 * Each test makes a media file with MakeMedia, adds it to the shared server's library with
 * AddItem, calls a route with an admin client or a generated API client, and checks the answer,
 * mostly by running ffprobe over the returned bytes through Probe. HLS tests fetch a playlist with
 * GetPlaylist, which fails the test on a non-success answer, then fetch the first listed segment,
 * resolved against that playlist's URL, with GetFirstSegment. Stream indexes in the requests count
 * over all of a file's streams, with the video at 0. The master playlist test ends its transcoding
 * job by device id.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.Audio;
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.MediaInfo;
using Tests.Common;
using Tests.EmbyApiClientApi;
using Xunit;

namespace Tests.EmbyServerMediaEncoding
{
    /// <summary>
    /// The transcoding routes as a client calls them: live HLS with audio re-encoded or another
    /// track chosen, fMP4 segments, master and main playlists, subtitle streams and progressive
    /// streams, on media made by ffmpeg.
    /// </summary>
    [Collection("server")]
    public class TranscodingRoutesTests
    {
        private readonly ServerFixture server;

        public TranscodingRoutesTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>A two-second (or longer) file made by ffmpeg from a test pattern and sine tones; the arguments pick streams and codecs.</summary>
        private static string MakeMedia(string fileName, string arguments, int seconds = 2)
        {
            // A new folder per file, so the sub.srt written beside it never clashes with another
            // test's.
            var folder = Directory.CreateTempSubdirectory("media").FullName;
            // One SRT cue, from 0 to 1.5 s, with the text the subtitle tests look for.
            File.WriteAllText(Path.Combine(folder, "sub.srt"), "1\n00:00:00,000 --> 00:00:01,500\nHello there\n\n");
            var path = Path.Combine(folder, fileName);
            // Inputs by index: 0 the test pattern, 1 a 440 Hz tone, 2 an 880 Hz tone, 3 the SRT
            // file; the arguments map and encode among them, and -t cuts the output to the given
            // seconds.
            Tool.Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=" + seconds + ":size=320x240:rate=25 -f lavfi -i sine=frequency=440:duration=" + seconds + " -f lavfi -i sine=frequency=880:duration=" + seconds + " "
                + "-i \"" + Path.Combine(folder, "sub.srt") + "\" " + arguments + " -t " + seconds + " \"" + path + "\"");
            return path;
        }

        /// <summary>The file as a library item, its streams from the transcoding part's probe.</summary>
        private async Task<string> AddItem(string path, bool isAudio = false)
        {
            // The probe type follows isAudio, so an audio file has its streams read as audio.
            var info = await server.Host.Resolve<IMediaProbeManager>().GetMediaInfo(new MediaInfoRequest { MediaType = isAudio ? DlnaProfileType.Audio : DlnaProfileType.Video, MediaSource = new MediaSourceInfo { Path = path, Protocol = MediaProtocol.File } }, CancellationToken.None);
            BaseItem item = isAudio ? new Audio() : new Movie();
            item.Name = Path.GetFileName(path);
            item.Path = path;
            // The extension without its dot, e.g. "two-tracks.ts" gives "ts".
            item.Container = Path.GetExtension(path).TrimStart('.');
            item.MediaStreams = info.MediaStreams.ToArray();
            item.RunTimeTicks = info.RunTimeTicks;
            ((MediaBrowser.ServerCore.LibraryManager)server.Host.Resolve<ILibraryManager>()).CreateItem(item);
            return item.InternalId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The streams of a file as ffprobe sees them.</summary>
        private static JsonElement[] Probe(byte[] content, string extension)
        {
            // The bytes go to a file with the given extension in a folder of its own, since
            // ffprobe reads from a file.
            var path = Path.Combine(Directory.CreateTempSubdirectory("probe").FullName, "file" + extension);
            File.WriteAllBytes(path, content);
            // ffprobe's JSON holds a streams array and a format object; only the streams are
            // returned.
            var json = Tool.Run("ffprobe", "-v error -print_format json -show_streams -show_format \"" + path + "\"");
            return JsonDocument.Parse(json).RootElement.GetProperty("streams").EnumerateArray().ToArray();
        }

        /// <summary>The first segment that the playlist (relative to the url) lists.</summary>
        private static async Task<byte[]> GetFirstSegment(HttpClient client, string url, string playlist)
        {
            // The first non-empty line not starting with '#' is the first URI the playlist lists.
            var segment = playlist.Split('\n').Select(l => l.Trim()).First(l => l.Length > 0 && !l.StartsWith('#'));
            // Resolved as a relative reference: against "/Videos/5/live.m3u8?a=b", a line
            // "live/0.ts" becomes "/Videos/5/live/0.ts", the playlist's query dropped.
            return await client.GetByteArrayAsync(new Uri(new Uri(client.BaseAddress, url), segment));
        }

        private async Task<string> GetPlaylist(HttpClient client, string url)
        {
            using var response = await client.GetAsync(url);
            var text = await response.Content.ReadAsStringAsync();
            // The message carries url, status and body, so a failing route shows why.
            Assert.True(response.IsSuccessStatusCode, url + " answered " + response.StatusCode + ": " + text);
            return text;
        }

        /// <summary>
        /// Single fails unless the output has exactly one audio stream, so it also checks that only
        /// the chosen track was kept.
        /// </summary>
        private static JsonElement AudioOf(JsonElement[] streams) => streams.Single(s => s.GetProperty("codec_type").GetString() == "audio");

        [Fact]
        public async Task LiveHlsReencodesTheAudio()
        {
            // MPEG-2 video and two MP2 tracks in TS, while the request asks for AAC audio.
            var id = await AddItem(MakeMedia("two-tracks.ts", "-map 0:v -map 1:a -map 2:a -c:v mpeg2video -c:a mp2"));
            using var client = server.Client(ServerFixture.AdminToken);
            var url = "/Videos/" + id + "/live.m3u8?VideoCodec=h264&AudioCodec=aac&MaxWidth=160&PlaySessionId=reencode";

            var segment = await GetFirstSegment(client, url, await GetPlaylist(client, url));

            // The first segment's audio came out as AAC.
            Assert.Equal("aac", AudioOf(Probe(segment, ".ts")).GetProperty("codec_name").GetString());
        }

        [Fact]
        public async Task LiveHlsOutputsTheChosenAudioTrackDownmixed()
        {
            // First audio track mono and English, second six-channel and French.
            var id = await AddItem(MakeMedia("two-tracks.mp4", "-map 0:v -map 1:a -map 2:a -c:v libx264 -c:a aac -ac:a:0 1 -ac:a:1 6 -metadata:s:a:0 language=eng -metadata:s:a:1 language=fre"));
            using var client = server.Client(ServerFixture.AdminToken);
            // AudioStreamIndex=2 picks the second audio track, the video being 0;
            // MaxAudioChannels=2 asks for stereo.
            var url = "/Videos/" + id + "/live.m3u8?VideoCodec=h264&AudioCodec=aac&MaxWidth=160&AudioStreamIndex=2&MaxAudioChannels=2&PlaySessionId=second-track";

            var segment = await GetFirstSegment(client, url, await GetPlaylist(client, url));

            // The 5.1 track (the first is mono), down to stereo with the downmix boost filter.
            Assert.Equal(2, AudioOf(Probe(segment, ".ts")).GetProperty("channels").GetInt32());
        }

        [Fact]
        public async Task Mp4SegmentsAreFragmentedMp4()
        {
            // The shared test video, already H.264 and AAC.
            var id = await EncodingJobsTests.AddTestMovie(server);
            using var client = server.Client(ServerFixture.AdminToken);
            // SegmentContainer=mp4 asks for MP4 segments instead of TS.
            var url = "/Videos/" + id + "/live.m3u8?VideoCodec=h264&AudioCodec=aac&MaxWidth=160&SegmentContainer=mp4&PlaySessionId=fmp4";

            var playlist = await GetPlaylist(client, url);
            Assert.Contains("#EXT-X-VERSION:7", playlist);
            var segment = await GetFirstSegment(client, url, playlist);
            // The init segment's URI is the first quoted value after EXT-X-MAP:URI=, taken
            // relative to /Videos/{id}/.
            var init = await client.GetByteArrayAsync("/Videos/" + id + "/" + playlist.Split("#EXT-X-MAP:URI=\"")[1].Split('"')[0]);

            // An MP4 box opens with a 4-byte size and a 4-byte type, so bytes 4 to 7 name the
            // segment's first box, a movie fragment.
            Assert.Equal("moof", System.Text.Encoding.ASCII.GetString(segment, 4, 4));
            // A media segment alone lacks the track setup; with the init segment in front ffprobe
            // can read the streams.
            var streams = Probe(init.Concat(segment).ToArray(), ".mp4");
            Assert.Contains(streams, s => s.GetProperty("codec_name").GetString() == "h264");
        }

        [Fact]
        public async Task MasterPlaylistLeadsToMainPlaylistAndItsSegments()
        {
            // MPEG-4 video, AC-3 audio and the SRT track in MKV, so video and audio both need
            // transcoding.
            var id = await AddItem(MakeMedia("mpeg4.mkv", "-map 0:v -map 1:a -map 3 -c:v mpeg4 -c:a ac3 -c:s srt"));
            // The generated client calls routes by method name with an anonymous object of
            // arguments.
            var api = new Emby.ApiClient.Api.DynamicHlsServiceApi(Named.Client(server));

            var master = await api.Call<object>(nameof(api.GetVideosByIdMasterM3u8), new { id, container = "ts", deviceId = "master-client", videoCodec = "h264", audioCodec = "aac", maxWidth = (int?)160 });

            Assert.True(master.IsSuccessful, master.Content);
            Assert.Contains("#EXT-X-STREAM-INF:BANDWIDTH=", master.Content);
            // The last URI in the master playlist is the variant's main playlist.
            var mainUrl = master.Content.Split('\n').Select(l => l.Trim()).Last(l => l.Length > 0 && !l.StartsWith('#'));
            Assert.StartsWith("main.m3u8?", mainUrl);

            using var client = server.Client(ServerFixture.AdminToken);
            var url = "/Videos/" + id + "/" + mainUrl;
            var playlist = await GetPlaylist(client, url);
            // The main playlist lists its segments under hls1/main/.
            Assert.Contains("hls1/main/", playlist);
            var segment = await GetFirstSegment(client, url, playlist);
            Assert.True(segment.Length > 188 && segment[0] == 0x47 && segment[188] == 0x47);
            // Ends the transcoding jobs started for the device id this test passed in the master
            // request.
            await server.Host.Resolve<Emby.Server.MediaEncoding.Encoder.EncodingManager>().KillTranscodingJobs("master-client", null, true, false);
        }

        [Fact]
        public async Task MasterPlaylistSubtitlesAreSegmentsOfTheMainTranscode()
        {
            // Eight seconds in 2 s segments gives four segments, while the one cue ends at 1.5 s,
            // so the later subtitle segments have no cue.
            var id = await AddItem(MakeMedia("hls-subtitles.mkv", "-map 0:v -map 1:a -map 3 -c:v mpeg4 -c:a ac3 -c:s srt", seconds: 8));
            using var client = server.Client(ServerFixture.AdminToken);
            // SubtitleStreamIndex=2 is the SRT track; SubtitleMethod=Hls with vtt lists it in the
            // master playlist as WebVTT segments, and FillEmptySubtitleSegments asks for the empty
            // ones to be served.
            var url = "/Videos/" + id + "/master.m3u8?VideoCodec=h264&AudioCodec=aac&MaxWidth=160&SegmentLength=2&SubtitleStreamIndex=2&SubtitleMethod=Hls&ManifestSubtitles=vtt&FillEmptySubtitleSegments=true&PlaySessionId=hls-subs";
            var master = await GetPlaylist(client, url);
            var mainUrl = master.Split('\n').Select(l => l.Trim()).Last(l => l.Length > 0 && !l.StartsWith('#'));
            // The transcode is let finish, so that each subtitle segment that ffmpeg writes is there.
            var deadline = DateTime.UtcNow.AddSeconds(60);
            // Polls every 200 ms until the main playlist ends; after 60 s the loop stops and the
            // checks run on what is there.
            while (!(await GetPlaylist(client, "/Videos/" + id + "/" + mainUrl)).Contains("#EXT-X-ENDLIST") && DateTime.UtcNow < deadline)
            {
                await Task.Delay(200);
            }

            // The first URI="..." attribute in the master playlist is the subtitle rendition's
            // playlist.
            var subtitlesUrl = "/Videos/" + id + "/" + master.Split("URI=\"")[1].Split('"')[0];
            var playlist = await GetPlaylist(client, subtitlesUrl);
            // The first subtitle segment holds the cue.
            var vtt = System.Text.Encoding.UTF8.GetString(await GetFirstSegment(client, subtitlesUrl, playlist));

            Assert.StartsWith("WEBVTT", vtt);
            Assert.Contains("Hello there", vtt);
            // ffmpeg writes no segment after the last cue: the listed ones are filled with an empty document; a missing
            // media segment is not found.
            var last = playlist.Split('\n').Select(l => l.Trim()).Last(l => l.Length > 0 && !l.StartsWith('#'));
            // The last listed segment is not the first, so more than one is listed.
            Assert.DoesNotContain("hls1/subs/0.vtt", last);
            // A listed segment without a cue is served as a bare WEBVTT header.
            Assert.Equal("WEBVTT", (await client.GetStringAsync(new Uri(new Uri(client.BaseAddress, subtitlesUrl), last))).Trim());
            // Segment 99 lies far past the four of an 8 s file and is resolved against the main
            // playlist's URL, so the 404 shows media segments are not filled.
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync(new Uri(new Uri(client.BaseAddress, "/Videos/" + id + "/" + mainUrl), mainUrl.Replace("main.m3u8", "hls1/main/99.ts")))).StatusCode);
        }

        [Fact]
        public async Task SubtitlePlaylistGivesTheTrackAsWebVtt()
        {
            var id = await AddItem(MakeMedia("subtitled.mkv", "-map 0:v -map 1:a -map 3 -c:v mpeg4 -c:a ac3 -c:s srt"));
            using var client = server.Client(ServerFixture.AdminToken);
            // CurrentSubtitleStreamIndex=2 picks the SRT track, after the video at 0 and the audio
            // at 1.
            var url = "/Videos/" + id + "/subtitles.m3u8?MediaSourceId=" + id + "&CurrentSubtitleStreamIndex=2&ManifestSubtitles=vtt";

            var playlist = await GetPlaylist(client, url);
            var vtt = System.Text.Encoding.UTF8.GetString(await GetFirstSegment(client, url, playlist));

            Assert.StartsWith("WEBVTT", vtt);
            // The MPEGTS value is in 90 kHz units, so 900000 ties local time 0 to 10 s on the
            // transport stream clock.
            Assert.Contains("X-TIMESTAMP-MAP=MPEGTS:900000,LOCAL:00:00:00.000", vtt);
            // The SRT end 00:00:01,500 comes out in WebVTT's shorter form, beginning 00:01.5.
            Assert.Contains(" --> 00:01.5", vtt);
            Assert.Contains("Hello there", vtt);
        }

        [Fact]
        public async Task AudioStreamGivesAnMp3()
        {
            // A FLAC file holding only the 440 Hz tone.
            var id = await AddItem(MakeMedia("tone.flac", "-map 1:a -c:a flac"), isAudio: true);
            var api = new Emby.ApiClient.Api.AudioServiceApi(Named.Client(server));

            // Asks for an mp3 container with the mp3 codec.
            var response = await api.Call<object>(nameof(api.GetAudioByIdStreamByContainer), new { id, container = "mp3", audioCodec = "mp3" });

            Assert.True(response.IsSuccessful, response.Content);
            // The content type follows the mp3 container.
            Assert.Equal("audio/mpeg", response.ContentType);
            Assert.Equal("mp3", AudioOf(Probe(response.RawBytes, ".mp3")).GetProperty("codec_name").GetString());
            // Without a container the stream is the encoder's default, mp3, and its codec follows from it.
            using var client = server.Client(ServerFixture.AdminToken);
            Assert.Equal("mp3", AudioOf(Probe(await client.GetByteArrayAsync("/Audio/" + id + "/stream"), ".mp3")).GetProperty("codec_name").GetString());
        }

        [Fact]
        public async Task VideoStreamEncodesTheChosenTrackToTheAcceptedCodecWithItsLanguage()
        {
            // Two AAC tracks, English and French.
            var id = await AddItem(MakeMedia("aac-tracks.mp4", "-map 0:v -map 1:a -map 2:a -c:v libx264 -c:a aac -metadata:s:a:0 language=eng -metadata:s:a:1 language=fre"));
            using var client = server.Client(ServerFixture.AdminToken);

            // AC-3 is the accepted codec, so the chosen French track is re-encoded and the other
            // one left out.
            var content = await client.GetByteArrayAsync("/Videos/" + id + "/stream.mkv?VideoCodec=h264&AudioCodec=ac3&AudioStreamIndex=2&MaxWidth=160");

            var audio = AudioOf(Probe(content, ".mkv"));
            Assert.Equal("ac3", audio.GetProperty("codec_name").GetString());
            // The track's bibliographic code "fre", written as the language's ISO code.
            Assert.Equal("fra", audio.GetProperty("tags").GetProperty("language").GetString());
        }

        [Fact]
        public async Task StreamsOfAnUnknownItemAreNotFound()
        {
            using var client = server.Client(ServerFixture.AdminToken);

            // Audio, video, master playlist and subtitle routes, each given an id that is not in
            // the library.
            foreach (var url in new[] { "/Audio/987654/stream.mp3", "/Videos/987654/stream.mp4", "/Videos/987654/master.m3u8", "/Videos/987654/987654/Subtitles/2/Stream.vtt" })
            {
                using var response = await client.GetAsync(url);
                // The message names the url and status that failed.
                Assert.True(response.StatusCode == HttpStatusCode.NotFound, url + " answered " + response.StatusCode);
            }
        }
    }
}
