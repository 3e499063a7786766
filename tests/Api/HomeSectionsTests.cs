/*
 * Tests the home-sections routes of the shared server against the test library: the default layout
 * and each section's items for the viewer and the admin, then adding, moving, deleting, renaming
 * and copying sections. Both tests use the one ServerFixture of the "server" collection, and the
 * second one changes the admin's layout on it, so its expected orders hold only as read at each
 * step.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Tests.Common;
using Xunit;

namespace Tests.Api
{
    [Collection("server")]
    public class HomeSectionsTests
    {
        private const string Admin = "/Users/0c1f1b4e9d6a4a55a1a2c7c2b0d9e001/HomeSections";
        private const string Viewer = "/Users/" + Api.ViewerId + "/HomeSections";
        private readonly ServerFixture _server;

        public HomeSectionsTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Reads a section list and gives each section's Id in order, dropping any "systembanner"
        /// entry so that it never counts in the comparisons.
        /// </summary>
        private async Task<string[]> Ids(string url, string token = ServerFixture.AdminToken)
        {
            return (await _server.GetJson(url, token)).EnumerateArray().Select(i => i.GetProperty("Id").GetString()).Where(i => i != "systembanner").ToArray();
        }

        [Fact]
        public async Task DefaultLayout_ItsSectionsItems_ForWhatTheUserSees()
        {
            // The viewer's default layout is five fixed sections; only one latest-media section is
            // listed for this user.
            Assert.Equal(new[] { "smalllibrarytiles", "resume", "resumeaudio", "onnow", "latestmedia_1" }, await Ids(Viewer, ServerFixture.UserToken));
            Assert.Equal(new[] { "TV Shows" }, await _server.Names(Viewer + "/smalllibrarytiles/Items", ServerFixture.UserToken));
            Assert.Equal(new[] { "Low Tide" }, await _server.Names(Viewer + "/resume/Items", ServerFixture.UserToken));
            // Played items are left out of the latest ones; the admin's resume list leaves out the episode hidden from it.
            Assert.Equal(new[] { "Low Tide", "Return" }, await _server.Names(Viewer + "/latestmedia_1/Items", ServerFixture.UserToken));
            Assert.Equal(new[] { "Glass Road" }, await _server.Names(Admin + "/resume/Items"));
            // An unknown section id gives an empty item list rather than an error status.
            Assert.Empty(await _server.Names(Viewer + "/nosuchsection/Items", ServerFixture.UserToken));
        }

        [Fact]
        public async Task Sections_AreSavedMovedDeletedAndCopied()
        {
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post(Admin, new { SectionType = "items", ItemTypes = new[] { "Movie", "Episode" }, Query = new { IsFavorite = true } }));
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post(Admin, new { SectionType = "items", ExcludedFolders = new[] { "1" }, Query = new { CollectionTypes = new[] { "movies", "tvshows" } } }));
            // The edit-mode list is expected to start with five fixed sections, so the two
            // sections just posted are read back by position, as ids[5] and ids[6].
            var ids = await Ids(Admin + "?IsEditMode=true");
            Assert.Equal(new[] { "smalllibrarytiles", "resume", "resumeaudio", "onnow", "latestmediablock" }, ids[..5]);
            // The first posted section, favourite movies and episodes, gives two items; the
            // second, with folder 1 excluded, gives only Glass Road.
            Assert.Equal(new[] { "Glass Road", "Low Tide" }, await _server.Names(Admin + "/" + ids[5] + "/Items"));
            Assert.Equal(new[] { "Glass Road" }, await _server.Names(Admin + "/" + ids[6] + "/Items"));

            // Moving ids[5] to index 0, deleting resumeaudio and onnow and renaming resume give
            // the order checked next; latestmediablock from edit mode shows in the plain list as
            // latestmedia_1 and latestmedia_2.
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post(Admin + "/Move", new { Ids = new[] { ids[5] }, NewIndex = 0 }));
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post(Admin + "/Delete", new { Ids = new[] { "resumeaudio", "onnow" } }));
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post(Admin, new { Id = "resume", SectionType = "resume", CustomName = "Keep going" }));
            Assert.Equal(new[] { ids[5], "smalllibrarytiles", "resume", "latestmedia_1", "latestmedia_2", ids[6] }, await Ids(Admin));
            // Names reads the same section list, so the renamed section is found by its
            // CustomName.
            Assert.Contains("Keep going", await _server.Names(Admin));

            // Saving with an Id that matches no existing section is refused instead of adding it.
            Assert.Equal(HttpStatusCode.BadRequest, await _server.Post(Admin, new { Id = "nosuchsection", SectionType = "resume" }));
            // Copying HomeSections to user 3 should leave that user's edit-mode layout, read with
            // the guest token, equal to the admin's.
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/Users/0c1f1b4e9d6a4a55a1a2c7c2b0d9e001/CopyData", new { ToUserIds = new[] { "3" }, CopyOptions = new[] { "HomeSections" } }));
            Assert.Equal(await Ids(Admin + "?IsEditMode=true"), await Ids("/Users/0c1f1b4e9d6a4a55a1a2c7c2b0d9e003/HomeSections?IsEditMode=true", "guest-token"));
        }
    }
}
