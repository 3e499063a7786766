/*
 * Drives the program started by LibraryFixture over HTTP, through the generated API client and
 * through plain HttpClient. It checks what refreshes, image requests, tag edits and the library
 * scan leave in memory and in the library file. All tests in the class share one fixture, so an
 * item changed in one test stays changed for the others. The "server" collection keeps these tests
 * from running in parallel with other tests in that collection. Item reads the running program's
 * library manager, while Reloaded reads library.json afresh to show that a change was saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Emby.ApiClient.Api;
using Emby.ApiClient.Client;
using MetadataRefreshMode = Emby.ApiClient.Model.MetadataRefreshMode;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Model.Entities;
using Tests.Common;
using Xunit;

namespace Tests.TvdbPlugin
{
    /// <summary>The core's refresh, image and scheduled-task routes, reaching Tvdb, Emby.Drawing.LibVips, Emby.LocalMetadata and Emby.Server.MediaEncoding in the started program.</summary>
    [Collection("server")]
    public class LibraryJobsTests : IClassFixture<LibraryFixture>
    {
        private readonly LibraryFixture _fixture;

        public LibraryJobsTests(LibraryFixture fixture)
        {
            _fixture = fixture;
        }

        private ApiClient ApiClient()
        {
            // Every request made by this client carries the admin token.
            var configuration = new Configuration { BasePath = _fixture.BaseUrl };
            configuration.DefaultHeaders[MediaBrowser.ServerCore.HttpServer.TokenHeader] = ServerFixture.AdminToken;
            return new ApiClient(configuration);
        }

        private async Task Refresh(string id, bool recursive = false, MetadataRefreshMode mode = MetadataRefreshMode.Default, bool replaceAll = false)
        {
            // The same mode is passed for metadata and for images, and the same replace flag for
            // both; any status but 204 fails with the response body in the message.
            var response = await new ItemRefreshServiceApi(ApiClient()).PostItemsByIdRefresh(recursive, id, mode, mode, replaceAll, replaceAll);
            Assert.True(response.StatusCode == HttpStatusCode.NoContent, response.StatusCode + ": " + response.Content);
        }

        private static (int Width, int Height) SizeOf(byte[] image)
        {
            // Only the dimensions of the decoded image are used to check what was served.
            using var loaded = NetVips.Image.NewFromBuffer(image);
            return (loaded.Width, loaded.Height);
        }

        [Fact]
        public async Task SeriesRefresh_FillsFieldsAndImagesFromTheMetadataService_AndTheLibraryFileKeepsThem()
        {
            // FullRefresh with replaceAll overwrites the series' fields, and recursive also
            // refreshes its season and episode.
            await Refresh("10", recursive: true, MetadataRefreshMode.FullRefresh, replaceAll: true);

            var series = (Series)_fixture.Item(10);
            Assert.Equal(("Harbor Lights", "A port town keeps its secrets.", SeriesStatus.Ended), (series.Name, series.Overview, series.Status));
            Assert.Equal("tt0100101", series.GetProviderId(MetadataProviders.Imdb));
            Assert.Equal(new[] { "Drama" }, series.Genres);
            Assert.Equal(new[] { "North Pier" }, series.Studios);
            // Downloaded through the providers, saved under the data folder, sized from the files (not the service's numbers).
            var images = series.ImageInfos.ToDictionary(i => i.Type);
            // The sizes are those of the files made by the fixture: poster 68x100, banner 200x37,
            // and fanart 160x90 as the backdrop.
            Assert.Equal((68, 100), (images[ImageType.Primary].Width, images[ImageType.Primary].Height));
            Assert.Equal((200, 37), (images[ImageType.Banner].Width, images[ImageType.Banner].Height));
            Assert.Equal((160, 90), (images[ImageType.Backdrop].Width, images[ImageType.Backdrop].Height));
            Assert.All(images.Values, i => Assert.StartsWith(Path.Combine(_fixture.DataPath, "data"), i.Path));
            // Recursive: the season got its own images.
            Assert.Equal((50, 75), _fixture.Item(11).ImageInfos.Where(i => i.Type == ImageType.Primary).Select(i => (i.Width, i.Height)).Single());

            var reloaded = _fixture.Reloaded(10);
            // Three images: primary, banner and backdrop.
            Assert.Equal(("Harbor Lights", 3, "tt0100101"), (reloaded.Name, reloaded.ImageInfos.Length, reloaded.GetProviderId(MetadataProviders.Imdb)));
        }

        [Fact]
        public async Task VideoRefresh_GivesItsStreams_AndAnExtractedImage()
        {
            await Refresh("20");

            var movie = _fixture.Item(20);
            Assert.Equal(new[] { MediaStreamType.Audio, MediaStreamType.Video }, movie.MediaStreams.Select(s => s.Type).OrderBy(t => t));
            Assert.Contains("mp4", movie.Container);
            // The fixture's video runs two seconds, checked with half a second of slack either
            // way.
            Assert.InRange(TimeSpan.FromTicks(movie.RunTimeTicks.Value).TotalSeconds, 1.5, 2.5);
            var primary = Assert.Single(movie.ImageInfos, i => i.Type == ImageType.Primary);
            // The extracted frame has the video's 320x240 size.
            Assert.Equal((320, 240), (primary.Width, primary.Height));
            Assert.True(File.Exists(primary.Path));
        }

        [Fact]
        public async Task Image_IsServedResizedInAnotherFormat_AndKeptInTheCache()
        {
            using var client = _fixture.Client();
            // MaxWidth 100 on the 200x300 first.png keeps the aspect ratio: 100x150.
            using var response = await client.GetAsync("/Items/51/Images/Primary?MaxWidth=100&Format=webp&Quality=80");

            Assert.Equal("image/webp", response.Content.Headers.ContentType.MediaType);
            Assert.Equal((100, 150), SizeOf(await response.Content.ReadAsByteArrayAsync()));
            Assert.Contains(Directory.GetFiles(Path.Combine(_fixture.DataPath, "cache", "images")), f => f.EndsWith(".webp", StringComparison.Ordinal));
            // Width 150 on the 300x200 second.jpg gives 150x100.
            Assert.Equal((150, 100), SizeOf(await client.GetByteArrayAsync("/Items/52/Images/Primary/0?Width=150")));
        }

        [Fact]
        public async Task Collection_GetsItsLegacyFolderImages_AndOneWithoutImagesACollage()
        {
            await Refresh("40");

            // Every local backdrop, in the provider's order; one image of each other type.
            var images = _fixture.Item(40).ImageInfos;
            Assert.Equal(
                new[] { (ImageType.Primary, 60, 90), (ImageType.Backdrop, 160, 90), (ImageType.Backdrop, 80, 45), (ImageType.Logo, 40, 20) },
                images.Select(i => (i.Type, i.Width, i.Height)));
            // All four images were saved to the library file.
            Assert.Equal(4, _fixture.Reloaded(40).ImageInfos.Length);
            using var client = _fixture.Client();
            Assert.Equal((160, 90), SizeOf(await client.GetByteArrayAsync("/Items/40/Images/Backdrop")));
            Assert.Equal((80, 45), SizeOf(await client.GetByteArrayAsync("/Items/40/Images/Backdrop/1")));

            // The second collection has no image: its movies' primary images make its collage (a 2x2 poster grid).
            Assert.Empty(_fixture.Item(50).ImageInfos);
            Assert.Equal((600, 900), SizeOf(await client.GetByteArrayAsync("/Items/50/Images/Primary")));
        }

        [Fact]
        public async Task ScheduledTasks_ListAndRunTheLibraryScan_WhichRefreshesItemsThenRunsPostScanTasks()
        {
            using var client = _fixture.Client();
            var tasks = await client.GetFromJsonAsync<JsonElement>("/ScheduledTasks");
            // Emby.Server.MediaEncoding's detection ran at start, through the task manager.
            var detection = tasks.EnumerateArray().Single(t => t.GetProperty("Name").GetString() == "Hardware Detection");
            Assert.Equal("Completed", detection.GetProperty("LastExecutionResult").GetProperty("Status").GetString());
            // The scan is found by its key; its id is used both to start it and to poll it.
            var scan = tasks.EnumerateArray().Single(t => t.GetProperty("Key").GetString() == "RefreshLibrary");
            var id = scan.GetProperty("Id").GetString();

            var started = await new ScheduledTaskServiceApi(ApiClient()).PostScheduledtasksRunningById(id);
            Assert.Equal(HttpStatusCode.NoContent, started.StatusCode);
            JsonElement task;
            // Polls every 200 ms until the task is Idle or 60 s have passed; the checks below then
            // run on the last state read.
            var deadline = DateTime.UtcNow.AddSeconds(60);
            do
            {
                await Task.Delay(200);
                task = await client.GetFromJsonAsync<JsonElement>("/ScheduledTasks/" + id);
            }
            while (task.GetProperty("State").GetString() != "Idle" && DateTime.UtcNow < deadline);

            Assert.Equal("Completed", task.GetProperty("LastExecutionResult").GetProperty("Status").GetString());
            // The person got what it lacked from the service (a scan replaces nothing); the tag that no item uses went
            // in the post-scan task.
            Assert.Equal(("M. Quell", new DateTime(1980, 3, 14)), (_fixture.Item(30).Name, _fixture.Item(30).PremiereDate.Value.Date));
            // Gone both from the running library and from the library file.
            Assert.Null(_fixture.Item(60));
            Assert.Null(_fixture.Reloaded(60));
        }

        [Fact]
        public async Task TagsAddedAndRemoved_AreKeptInTheLibraryFile()
        {
            using var client = _fixture.Client();
            (await client.PostAsJsonAsync("/Items/20/Tags/Add", new { Tags = new[] { new { Name = "noir" } } })).EnsureSuccessStatusCode();
            (await client.PostAsJsonAsync("/Items/20/Tags/Delete", new { Tags = new[] { new { Name = "old" } } })).EnsureSuccessStatusCode();

            // Adding noir and deleting old, movie 20's only tag, leaves only noir in the saved
            // file.
            Assert.Equal(new[] { "noir" }, _fixture.Reloaded(20).Tags);
        }

        [Fact]
        public async Task UnknownItemsImagesAndTasks_AreNotFound_AndTasksAreForAdministrators()
        {
            using var client = _fixture.Client();
            Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsync("/Items/999/Refresh", null)).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/Items/999/Images/Primary")).StatusCode);
            // Movie 51 has only a primary image, so a backdrop, or primary index 1, is not found.
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/Items/51/Images/Backdrop")).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/Items/51/Images/Primary/1")).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/ScheduledTasks/nothing")).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsync("/ScheduledTasks/Running/nothing", null)).StatusCode);
            using var user = _fixture.Client(ServerFixture.UserToken);
            // UserToken is not an administrator's, so the task list is forbidden.
            Assert.Equal(HttpStatusCode.Forbidden, (await user.GetAsync("/ScheduledTasks")).StatusCode);
        }
    }
}
