/*
 * Tests branding, channel and news routes and token checks on the shared server. The branding test
 * writes the branding configuration through the host's configuration manager and then reads it
 * back over HTTP with no token, both as JSON and as a stylesheet.
 */
using System.Net;
using System.Threading.Tasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.Branding;
using Tests.Common;
using Xunit;

namespace Tests.Api
{
    [Collection("server")]
    public class StartAndSignInTests
    {
        private readonly ServerFixture _server;

        public StartAndSignInTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task BrandingComesFromTheBrandingConfiguration()
        {
            // The value is saved straight into the running host, so the routes called next return
            // it with no restart.
            _server.Host.Resolve<IConfigurationManager>().SaveConfiguration("branding", new BrandingOptions { CustomCss = "body { color: teal; }" });

            var options = await _server.GetJson("/Branding/Configuration", token: null);
            Assert.Equal("body { color: teal; }", options.GetProperty("CustomCss").GetString());

            using var css = await _server.Client().GetAsync("/Branding/Css.css");
            Assert.Equal("text/css", css.Content.Headers.ContentType.MediaType);
            Assert.Equal("body { color: teal; }", await css.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task ChannelsListsTheLibrarysChannelsWithOverview()
        {
            // StartIndex 1 skips the first of the two channels: the total still counts both, and
            // one item comes back.
            var channels = await _server.GetJson("/Channels?StartIndex=1", ServerFixture.UserToken);

            Assert.Equal(2, channels.GetProperty("TotalRecordCount").GetInt32());
            var item = Assert.Single(channels.GetProperty("Items").EnumerateArray());
            Assert.Equal("Music Channel", item.GetProperty("Name").GetString());

            // Limit 1 gives the first channel, whose Overview is checked.
            var news = (await _server.GetJson("/Channels?Limit=1")).GetProperty("Items")[0];
            Assert.Equal("All the news", news.GetProperty("Overview").GetString());
        }

        [Fact]
        public async Task ChannelItemsAndProductNewsAreEmpty()
        {
            // Channel 50's items, the latest channel items and product news all answer with a
            // total of zero; product news needs no token.
            Assert.Equal(0, (await _server.GetJson("/Channels/50/Items")).GetProperty("TotalRecordCount").GetInt32());
            Assert.Equal(0, (await _server.GetJson("/Channels/Items/Latest")).GetProperty("TotalRecordCount").GetInt32());
            Assert.Equal(0, (await _server.GetJson("/News/Product", token: null)).GetProperty("TotalRecordCount").GetInt32());
        }

        [Theory]
        [InlineData(null, HttpStatusCode.Unauthorized)]
        [InlineData("no-such-token", HttpStatusCode.Unauthorized)]
        public async Task AuthenticatedRoutesRefuseCallersWithoutAKnownToken(string token, HttpStatusCode expected)
        {
            // Client(null) sends no token header at all, while the other row sends one that
            // matches no user.
            using var response = await _server.Client(token).GetAsync("/Channels");
            Assert.Equal(expected, response.StatusCode);
        }
    }
}
