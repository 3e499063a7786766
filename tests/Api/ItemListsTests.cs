/*
 * Tests routes that gather distinct values over the shared test library, studio lookups with their
 * counts, not-found answers for unknown ids, and adding and removing tags on an item. Each theory
 * row pairs one route with its expected values joined by commas.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Tests.Common;
using Xunit;

namespace Tests.Api
{
    [Collection("server")]
    public class ItemListsTests
    {
        private readonly ServerFixture _server;

        public ItemListsTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task Studios_WithTheirCounts_OfWhatTheUserSees()
        {
            // With the admin token both studios are listed; each is compared as a tuple of name,
            // series count and movie count.
            var studios = (await _server.GetJson("/Studios")).GetProperty("Items");
            Assert.Equal(new[] { ("Blue Studio", 1, 0), ("Red Studio", 0, 1) }, studios.EnumerateArray()
                .Select(i => (i.GetProperty("Name").GetString(), i.GetProperty("SeriesCount").GetInt32(), i.GetProperty("MovieCount").GetInt32())));
            // Passing the viewer's UserId narrows the list to Blue Studio alone.
            Assert.Equal(new[] { "Blue Studio" }, await _server.Names("/Studios?UserId=" + Api.ViewerId));
            // The studio name in the path is matched without regard to case: "blue studio" finds
            // the studio with Id 30.
            Assert.Equal("30", (await _server.GetJson("/Studios/blue%20studio")).GetProperty("Id").GetString());
        }

        [Theory]
        [InlineData("/Tags", "drama,finale,thriller")]
        [InlineData("/Containers?ParentId=11", "mkv,mp4")]
        [InlineData("/ItemTypes?ParentId=1", "Episode,Season,Series")]
        [InlineData("/Years?UserId=" + Api.ViewerId, "2020")]
        [InlineData("/AudioCodecs", "aac,ac3")]
        [InlineData("/AudioLayouts", "5.1,stereo")]
        [InlineData("/VideoCodecs", "h264,hevc")]
        [InlineData("/SubtitleCodecs", "srt")]
        [InlineData("/StreamLanguages?StreamType=Audio", "eng,fre")]
        [InlineData("/ExtendedVideoTypes", "Hdr10")]
        [InlineData("/Items/Prefixes?IncludeItemTypes=Episode", "L,P,R")]
        [InlineData("/Tags?StartIndex=1&Limit=1", "finale")]
        public async Task Lists_HoldTheDistinctValuesOfTheSelectedItems(string url, string expected)
        {
            // Names keeps the answer's order, so each route must give its values in the order
            // shown; the last row pages the tag list down to its second value.
            Assert.Equal(expected, string.Join(",", await _server.Names(url)));
        }

        [Theory]
        [InlineData("/Shows/99/Seasons")]
        [InlineData("/Shows/99/Episodes")]
        [InlineData("/Shows/10/Episodes?SeasonId=99")]
        [InlineData("/Studios/No%20Studio")]
        [InlineData("/Users/ItemAccess?ItemId=99")]
        public async Task UnknownIds_AreNotFound(string url)
        {
            // The status is read from the client directly, because GetJson would assert success.
            using var response = await _server.Client(ServerFixture.AdminToken).GetAsync(url);
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        }

        [Fact]
        public async Task Tags_AreAddedToAndRemovedFromAnItem()
        {
            // The two names differ only in case and only one tag is kept, in the case given first.
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/Items/15/Tags/Add", new { Tags = new[] { new { Name = "Cliffhanger" }, new { Name = "cliffhanger" } } }));
            Assert.Equal(new[] { "Cliffhanger" }, await _server.Names("/Tags?ParentId=14"));
            // Deleting also matches without regard to case, so "CLIFFHANGER" removes the tag.
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/Items/15/Tags/Delete", new { Tags = new[] { new { Name = "CLIFFHANGER" } } }));
            Assert.Empty(await _server.Names("/Tags?ParentId=14"));
            // Item 99 is not in the library, so adding a tag to it answers Not Found.
            Assert.Equal(HttpStatusCode.NotFound, await _server.Post("/Items/99/Tags/Add", new { Tags = new[] { new { Name = "x" } } }));
        }
    }
}
