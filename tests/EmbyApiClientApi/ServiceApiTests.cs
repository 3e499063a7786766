/*
 * Drives the generated API client classes against the shared running server of the "server"
 * collection. Each test builds a client from Named.Client and calls either a typed method or the
 * generic Call<T>, which is given a method name and an anonymous object of arguments. Some tests
 * seed state through the host's resolved services and read it back over the API. Others change
 * state over the API and check it in the services. Because the server is shared, the tag test
 * removes the tag it adds, and the HLS test kills the transcoding jobs it starts.
 */
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Emby.ApiClient.Api;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.Branding;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Server.MediaEncoding.Encoder;
using Tests.EmbyServerMediaEncoding;
using Tests.Common;
using Xunit;

namespace Tests.EmbyApiClientApi
{
    /// <summary>The client library calling the started program.</summary>
    [Collection("server")]
    public class ServiceApiTests
    {
        /// <summary>
        /// User id sent as userId wherever a call is scoped to a user; every such call in this
        /// class passes the same id.
        /// </summary>
        private const string AdminId = "0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e001";
        private readonly ServerFixture _server;

        public ServiceApiTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task BrandingReadsTheOptionsAndTheStylesheet()
        {
            // The options are saved through the configuration manager, and the test then expects
            // the same CSS text from both the JSON options endpoint and the raw stylesheet
            // endpoint.
            _server.Host.Resolve<IConfigurationManager>().SaveConfiguration("branding", new BrandingOptions { CustomCss = "h1 { color: red; }" });
            var api = new BrandingServiceApi(Named.Client(_server));

            Assert.Equal("h1 { color: red; }", (await api.GetBrandingConfiguration()).Data.CustomCss);
            // The stylesheet endpoint answers with text, so the raw response Content is compared
            // rather than Data.
            Assert.Equal("h1 { color: red; }", (await api.GetBrandingCssCss()).Content);
        }

        [Fact]
        public async Task StudiosListsAndFindsByName()
        {
            var api = new StudiosServiceApi(Named.Client(_server));

            // Call<T> gets the method name through nameof, which keeps it in step with the
            // generated method, and gets its arguments as an anonymous object whose property names
            // match the parameters.
            var all = (await api.Call<QueryResultBaseItemDto>(nameof(api.GetStudios), new { userId = AdminId })).Data;
            Assert.Contains("Blue Studio", all.Items.Select(i => i.Name));

            // The name is given in lower case and the stored capitalisation comes back, so the
            // lookup by name ignores case.
            var studio = (await api.GetStudiosByName("red studio", AdminId)).Data;
            Assert.Equal(("Red Studio", "Studio"), (studio.Name, studio.Type));
        }

        [Fact]
        public async Task TvShowsGivesTheSeasonsAndASeasonsEpisodes()
        {
            var api = new TvShowsServiceApi(Named.Client(_server));

            // Read into the typed query result, the seasons come back as items with names.
            var seasons = (await api.Call<QueryResultBaseItemDto>(nameof(api.GetShowsByIdSeasons), new { userId = AdminId, id = "10" })).Data;
            Assert.Contains("Season 2", seasons.Items.Select(i => i.Name));

            // Read as object, Data arrives as a JsonElement, so the item names are taken from the
            // raw JSON; with season 1 asked for, the name "Return" must be left out by the filter.
            var episodes = await api.Call<object>(nameof(api.GetShowsByIdEpisodes), new { id = "10", season = (int?)1, userId = AdminId });
            var names = ((JsonElement)episodes.Data).GetProperty("Items").EnumerateArray().Select(i => i.GetProperty("Name").GetString()).ToArray();
            Assert.Contains("Low Tide", names);
            Assert.DoesNotContain("Return", names);
        }

        [Fact]
        public async Task TagsListsValuesAndAddsAndRemovesTags()
        {
            var api = new TagServiceApi(Named.Client(_server));
            // Local helper for the list endpoints that share the tag-item result shape; it returns
            // only the item names for one method name.
            async Task<string[]> Names(string method) => (await api.Call<QueryResultUserLibraryTagItem>(method, new { userId = AdminId })).Data.Items.Select(i => i.Name).ToArray();

            Assert.Contains("finale", await Names(nameof(api.GetTags)));
            Assert.Contains("2018", await Names(nameof(api.GetYears)));
            Assert.Contains("ac3", await Names(nameof(api.GetAudiocodecs)));
            // This call takes a stream type instead of a user id; the cast gives the anonymous
            // property the nullable enum type.
            var languages = await api.Call<QueryResultUserLibraryTagItem>(nameof(api.GetStreamlanguages), new { streamType = (MediaStreamType?)MediaStreamType.Subtitle });
            Assert.Contains("eng", languages.Data.Items.Select(i => i.Name));
            // Prefixes come back as a plain list of name/value pairs, not as a query result.
            var prefixes = (await api.Call<System.Collections.Generic.List<NameValuePair>>(nameof(api.GetItemsPrefixes), new { userId = AdminId })).Data;
            Assert.Contains("G", prefixes.Select(i => i.Name));

            var tags = new[] { new NameIdPair { Name = "comedy" } };
            // Adding a tag answers 204 No Content, and the tag must then show up in the tag list.
            Assert.Equal(HttpStatusCode.NoContent, (await api.PostItemsByIdTagsAdd(new UserLibraryAddTags { Tags = tags }, "20")).StatusCode);
            Assert.Contains("comedy", await Names(nameof(api.GetTags)));
            // Removing with the same pair array takes the tag away again, so later tests on the
            // shared library do not see it.
            await api.PostItemsByIdTagsDelete(new UserLibraryRemoveTags { Tags = tags }, "20");
            Assert.DoesNotContain("comedy", await Names(nameof(api.GetTags)));
        }

        [Fact]
        public async Task FfmpegOptionsFormIsReadAndSaved()
        {
            var api = new FfmpegOptionsServiceApi(Named.Client(_server));

            var form = (await api.GetEncodingFfmpegoptions()).Data;
            Assert.Contains("/usr/bin/ffprobe", form.Object.ToString());
            // The form is posted as an anonymous object; on failure, the response body becomes the
            // assertion message.
            var saved = await api.PostEncodingFfmpegoptions(new { UseCustomDetectPath = true, CustomDetectPath = "/usr/bin/ffprobe" });
            Assert.True(saved.IsSuccessful, saved.Content);
            // The posted custom path must show up in the live configuration as DetectPath.
            Assert.Equal("/usr/bin/ffprobe", _server.Host.Resolve<IFfmpegManager>().FfmpegConfiguration.DetectPath);
        }

        [Fact]
        public async Task DynamicHlsStartsALivePlaylist()
        {
            // Adds a movie through the encoding-jobs tests' helper and returns its id.
            var id = await EncodingJobsTests.AddTestMovie(_server);
            var api = new DynamicHlsServiceApi(Named.Client(_server));

            // deviceId tags the transcoding jobs this request starts, so they can be killed by
            // that name afterwards.
            var playlist = await api.Call<object>(nameof(api.GetVideosByIdLiveM3u8), new { id, container = "ts", deviceId = "client1", videoCodec = "h264", audioCodec = "aac", maxWidth = (int?)160 });
            Assert.True(playlist.IsSuccessful, playlist.Content);
            Assert.Contains("#EXTINF", playlist.Content);
            // Kills the jobs of device client1 so they do not outlive the test on the shared
            // server.
            await _server.Host.Resolve<EncodingManager>().KillTranscodingJobs("client1", null, true, false);
        }

        [Fact]
        public async Task AMissingRequiredArgumentThrowsBeforeAnyRequest()
        {
            var api = new StudiosServiceApi(Named.Client(_server));

            // Passing null for the required name makes the client throw ApiException.
            await Assert.ThrowsAsync<ApiException>(() => api.GetStudiosByName(null, AdminId));
        }
    }
}
