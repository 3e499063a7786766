/*
 * Tests system configuration and user routes on the shared server: whole, partial and keyed
 * configuration saves, user listing and paging, and refusal of admin-only routes to a plain user.
 * The configuration test changes the shared server's configuration, and later tests in the
 * collection see that change.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Tests.Common;
using Xunit;

namespace Tests.Api
{
    [Collection("server")]
    public class SystemUsersAndSessionsTests
    {
        private readonly ServerFixture _server;

        public SystemUsersAndSessionsTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task Configuration_WholePartialAndKeyed()
        {
            // The whole save sets 7 and true; the partial save, with a lower-case key, changes
            // only the limit to 9 and leaves the flag true.
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/System/Configuration", new { RemoteClientBitrateLimit = 7, EnableOriginalTrackTitles = true }));
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/System/Configuration/Partial", new { remoteclientbitratelimit = 9 }));
            var configuration = await _server.GetJson("/System/Configuration", ServerFixture.UserToken);
            Assert.Equal((9, true), (configuration.GetProperty("RemoteClientBitrateLimit").GetInt32(), configuration.GetProperty("EnableOriginalTrackTitles").GetBoolean()));

            // The key is saved as "branding" and read back as "Branding", so keys are matched
            // without regard to case.
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/System/Configuration/branding", new { CustomCss = "p {}" }));
            Assert.Equal("p {}", (await _server.GetJson("/System/Configuration/Branding")).GetProperty("CustomCss").GetString());
        }

        [Fact]
        public async Task Users_ListedPagedByPrefixAndByItemAccess()
        {
            Assert.Equal(new[] { "admin", "guest", "viewer" }, await _server.Names("/Users"));
            // StartIndex 2 leaves only the third of three users, while TotalRecordCount still
            // counts all three.
            var page = await _server.GetJson("/Users/Query?StartIndex=2");
            Assert.Equal((3, "viewer"), (page.GetProperty("TotalRecordCount").GetInt32(), page.GetProperty("Items")[0].GetProperty("Name").GetString()));
            // Prefixes give the upper-case first letter of each user name.
            Assert.Equal(new[] { "A", "G", "V" }, await _server.Names("/Users/Prefixes"));
            // The plain user's token may ask which users can reach item 20.
            Assert.Equal(new[] { "admin", "guest" }, await _server.Names("/Users/ItemAccess?ItemId=20", ServerFixture.UserToken));
            Assert.Equal(new[] { "Configuration", "Policy", "HomeSections" }, (await _server.GetJson("/Users/CopyDataOptions")).GetProperty("CopyOptions").EnumerateArray().Select(i => i.GetProperty("Name").GetString()));
        }

        [Theory]
        [InlineData("GET", "/Users")]
        [InlineData("GET", "/Users/CopyDataOptions")]
        [InlineData("POST", "/System/Configuration/Partial")]
        [InlineData("POST", "/Users/1/CopyData")]
        public async Task AdminRoutes_RefuseOtherUsers(string verb, string url)
        {
            // The request is built from the verb so GET and POST routes share one theory; a POST
            // goes with no body and Forbidden is still expected.
            using var response = await _server.Client(ServerFixture.UserToken).SendAsync(new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod(verb), url));
            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
        }
    }
}
