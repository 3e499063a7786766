/*
 * Tests of probing, of the ffmpeg and encoding option settings and of their validation, on the
 * shared server of the "server" collection. The test videos are made by ffmpeg at most once a run,
 * through one Lazy per variant, and EncodingJobsTests reads them through TestVideo. Settings are
 * changed through an HTTP route with a JSON body or through each option manager's editable form,
 * then read back from the manager, the route or the config files in the server's data folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Web.GenericEdit;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Serialization;
using Tests.Common;
using Xunit;

namespace Tests.EmbyServerMediaEncoding
{
    [Collection("server")]
    public class MediaEncodingTests
    {
        private readonly ServerFixture server;

        public MediaEncodingTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Index 0 is the progressive video, 1 the interlaced one; a Lazy built from a delegate is
        /// thread-safe by default, so parallel first calls still make each video once.
        /// </summary>
        private static readonly Lazy<string>[] TestVideos = { new(() => MakeTestVideo(false)), new(() => MakeTestVideo(true)) };

        /// <summary>The test video (interlaced on request), made once a run: the tests only read it.</summary>
        internal static string TestVideo(bool interlaced = false) => TestVideos[interlaced ? 1 : 0].Value;

        /// <summary>A two-second 320x240 H.264 video (interlaced on request) with a stereo sine audio track, made by ffmpeg.</summary>
        private static string MakeTestVideo(bool interlaced)
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory("media").FullName, "test.mkv");
            // A 2 s 320x240 test pattern at 25 fps and a 2 s sine tone; -shortest ends the file
            // with the shorter stream, and the interlaced flags have x264 encode interlaced, top
            // field first.
            Tool.Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=2:size=320x240:rate=25 -f lavfi -i sine=duration=2 -c:v libx264 " + (interlaced ? "-flags +ilme+ildct -top 1 " : string.Empty) + "-c:a aac -ac 2 -shortest \"" + path + "\"");
            return path;
        }

        [Fact]
        public async Task ProbeGivesCodecsSizeAndDuration()
        {
            var path = TestVideo();
            var probe = server.Host.Resolve<IMediaProbeManager>();

            // Probing as Video reads both the video and the audio stream.
            var info = await probe.GetMediaInfo(new MediaInfoRequest { MediaType = DlnaProfileType.Video, MediaSource = new MediaSourceInfo { Path = path, Protocol = MediaProtocol.File } }, CancellationToken.None);

            var video = info.MediaStreams.Single(s => s.Type == MediaStreamType.Video);
            Assert.Equal("h264", video.Codec);
            Assert.Equal(320, video.Width);
            Assert.Equal(240, video.Height);
            Assert.Equal("aac", info.MediaStreams.Single(s => s.Type == MediaStreamType.Audio).Codec);
            // Precision 1 compares to one decimal place, so a measured 2.02 s still passes.
            Assert.Equal(2, TimeSpan.FromTicks(info.RunTimeTicks.Value).TotalSeconds, 1);
        }

        [Fact]
        public async Task LiveStreamOfAnUnknownItemIsRefused()
        {
            // Item 999999 is not in the library, so the route answers 404.
            using var response = await server.Client(ServerFixture.AdminToken).GetAsync("/Videos/999999/live.m3u8?Container=ts");
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        }

        [Fact]
        public async Task FfmpegSettingsFormRoundTrips()
        {
            using var client = server.Client(ServerFixture.AdminToken);
            // The default detect path is ffprobe in /usr/bin.
            Assert.Contains("/usr/bin/ffprobe", (await server.GetJson("/Encoding/FfmpegOptions")).GetRawText());

            // A custom path that does not exist is refused and changes nothing.
            using var refused = await client.PostAsync("/Encoding/FfmpegOptions", Json("{\"UseCustomDetectPath\":true,\"CustomDetectPath\":\"/nonexistent/detect\"}"));
            Assert.False(refused.IsSuccessStatusCode);

            using var saved = await client.PostAsync("/Encoding/FfmpegOptions", Json("{\"UseCustomDetectPath\":true,\"CustomDetectPath\":\"/usr/bin/ffprobe\"}"));
            Assert.True(saved.IsSuccessStatusCode, await saved.Content.ReadAsStringAsync());
            // The accepted path reaches the ffmpeg manager's configuration at once.
            Assert.Equal("/usr/bin/ffprobe", server.Host.Resolve<IFfmpegManager>().FfmpegConfiguration.DetectPath);
            Assert.Contains("\"CustomDetectPath\":\"/usr/bin/ffprobe\"", (await server.GetJson("/Encoding/FfmpegOptions")).GetRawText());
        }

        [Fact]
        public void OptionManagersFormsRoundTrip()
        {
            // Each manager gives its options as a form (Emby.Web.GenericEdit's editor); what is set on it is kept, and saved where the manager stores it.
            static T Form<T>(MediaBrowser.Model.GenericEdit.IEditableObject options) => (T)((EditObjectContainer)((EditableOptionsBase)options).CreateEditContainer()).Object;
            // Each manager is checked the same way: read the form, change a value, save, read
            // back.
            var subtitles = server.Host.Resolve<IEncodingSubtitleOptionsManager>();
            // Form unwraps the edit container the options create into the options object it edits.
            var subtitleOptions = Form<SubtitleOptions>(subtitles.GetOptions());
            subtitleOptions.AllowAssToText = true;
            subtitles.SetOptions(subtitleOptions);
            // The subtitle options land as JSON in config/subtitles.json under the data folder,
            // read here with the server's own serializer.
            var saved = File.ReadAllText(Path.Combine(server.DataPath, "config", "subtitles.json"));
            Assert.True(((SubtitleOptions)server.Host.Resolve<IJsonSerializer>().DeserializeFromString(saved, typeof(SubtitleOptions))).AllowAssToText);
            Assert.True(subtitles.GetSubtitleOptions().AllowAssToText);

            var toneMap = server.Host.Resolve<IEncodingToneMapOptionsManager>();
            var toneMapOptions = Form<ToneMapOptions>(toneMap.GetOptions());
            toneMapOptions.EnableSoftwareToneMapping = true;
            toneMapOptions.SoftwareToneMapOptions.DesaturationStrength = 0.5;
            toneMap.SetOptions(toneMapOptions);
            // Saving tone-map options also updates the server's encoding options.
            Assert.True(server.Host.Resolve<IServerConfigurationManager>().GetEncodingOptions().EnableSoftwareToneMapping);
            // The nested software options are written to config/tonemapping.json.
            Assert.Contains("\"DesaturationStrength\":0.5", File.ReadAllText(Path.Combine(server.DataPath, "config", "tonemapping.json")));

            // Debian's ffmpeg has no supertonemap filter: the form turns software tone mapping off again.
            Assert.False(toneMap.GetToneMapOptions().EnableSoftwareToneMapping);

            var diagnostics = server.Host.Resolve<IEncodingDiagnosticOptionsManager>();
            var diagnosticOptions = Form<EncodingDiagnosticOptions>(diagnostics.GetOptions());
            diagnosticOptions.ThrottleOptions.LogThrottleProcessing = true;
            diagnostics.SetOptions(diagnosticOptions);
            // Diagnostics are checked through the manager only, not on disk.
            Assert.True(diagnostics.GetEncodingDiagnosticOptions().ThrottleOptions.LogThrottleProcessing);
        }

        [Fact]
        public void RejectedSubtitleOptionsAreNotKept()
        {
            var subtitles = server.Host.Resolve<IEncodingSubtitleOptionsManager>();
            // Read first, since other tests on the shared server may already have set it either
            // way.
            var before = subtitles.GetSubtitleOptions().AllowAssToText;

            // A form without its closed-caption group fails validation, so the save is refused.
            var rejected = new SubtitleOptions { AllowAssToText = !before, SubtitleOptionsClosedCaptions = null };
            // ThrowsAny accepts whatever exception type the save throws.
            Assert.ThrowsAny<Exception>(() => subtitles.SetOptions(rejected));

            Assert.Equal(before, subtitles.GetSubtitleOptions().AllowAssToText);
        }

        [Fact]
        public void TextModWordListsAreCountedBySemicolons()
        {
            // Validate checks the two word lists of a ReplaceWords text mod against each other.
            static bool HasErrors(string replace, string replacement) => new SubtitleOptionsTextMod { TextModMode = SubtitleTextModModes.ReplaceWords, ReplaceWords = replace, ReplacementWords = replacement }.Validate().HasErrors;

            // Two words against two validate; two against one is an error, so both lists must hold
            // as many semicolon-separated entries.
            Assert.False(HasErrors("colour;theatre", "color;theater"));
            Assert.True(HasErrors("colour;theatre", "color"));
        }

        /// <summary>
        /// UTF-8 JSON body for the POST routes.
        /// </summary>
        private static StringContent Json(string json) => new StringContent(json, Encoding.UTF8, "application/json");
    }
}
