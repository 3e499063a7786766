using System;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Session;
using MediaBrowser.ServerCore;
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
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/System/Configuration", new { RemoteClientBitrateLimit = 7, EnableOriginalTrackTitles = true }));
            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/System/Configuration/Partial", new { remoteclientbitratelimit = 9 }));
            var configuration = await _server.GetJson("/System/Configuration", ServerFixture.UserToken);
            Assert.Equal((9, true), (configuration.GetProperty("RemoteClientBitrateLimit").GetInt32(), configuration.GetProperty("EnableOriginalTrackTitles").GetBoolean()));

            Assert.Equal(HttpStatusCode.NoContent, await _server.Post("/System/Configuration/branding", new { CustomCss = "p {}" }));
            Assert.Equal("p {}", (await _server.GetJson("/System/Configuration/Branding")).GetProperty("CustomCss").GetString());
        }

        [Fact]
        public async Task Users_ListedPagedByPrefixAndByItemAccess()
        {
            Assert.Equal(new[] { "admin", "guest", "viewer" }, await _server.Names("/Users"));
            var page = await _server.GetJson("/Users/Query?StartIndex=2");
            Assert.Equal((3, "viewer"), (page.GetProperty("TotalRecordCount").GetInt32(), page.GetProperty("Items")[0].GetProperty("Name").GetString()));
            Assert.Equal(new[] { "A", "G", "V" }, await _server.Names("/Users/Prefixes"));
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
            using var response = await _server.Client(ServerFixture.UserToken).SendAsync(new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod(verb), url));
            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
        }

        [Fact]
        public async Task SessionEvents_ArePushedForTheSubscribedSessionOnly()
        {
            var sessions = (SessionManager)_server.Host.Resolve<ISessionManager>();
            var user = _server.Host.Resolve<IUserManager>().GetUserById("1");
            var session = sessions.LogSessionActivity("Tests", "device-1", "Test device", "127.0.0.1", user);
            var other = sessions.LogSessionActivity("Tests", "device-2", "Other device", "127.0.0.1", user);
            var item = _server.Host.Resolve<ILibraryManager>().GetItemById(12);
            using var socket = new ClientWebSocket();
            socket.Options.SetRequestHeader(HttpServer.TokenHeader, ServerFixture.AdminToken);
            await socket.ConnectAsync(new Uri(_server.BaseUrl.Replace("http", "ws") + "/socket"), CancellationToken.None);
            await socket.SendAsync(Encoding.UTF8.GetBytes("{\"MessageType\":\"SessionEventsStart\",\"Data\":\"0,1000," + session.Id + "\"}"), WebSocketMessageType.Text, true, CancellationToken.None);

            async Task<JsonElement> Next()
            {
                var buffer = new byte[16384];
                var received = await socket.ReceiveAsync(buffer, new CancellationTokenSource(5000).Token);
                var message = JsonDocument.Parse(buffer.AsMemory(0, received.Count)).RootElement;
                Assert.Equal("SessionEvents", message.GetProperty("MessageType").GetString());
                return message.GetProperty("Data");
            }

            Assert.Equal(session.Id, (await Next()).GetProperty("SessionInfo").GetProperty("Id").GetString());
            sessions.OnPlaybackStart(other, item, 0);
            sessions.OnPlaybackStart(session, item, 0);
            var start = await Next();
            Assert.Equal(("PlaybackStart", session.Id), (start.GetProperty("EventName").GetString(), start.GetProperty("SessionInfo").GetProperty("Id").GetString()));
            sessions.OnPlaybackProgress(session, item, 50, ProgressEvent.Pause);
            var pause = await Next();
            Assert.Equal(("Pause", 50, true), (pause.GetProperty("EventName").GetString(), pause.GetProperty("PositionTicks").GetInt32(), pause.GetProperty("IsPaused").GetBoolean()));
            sessions.OnPlaybackStopped(session, item, 60, false);
            Assert.Equal("PlaybackStop", (await Next()).GetProperty("EventName").GetString());
            sessions.ReportSessionEnded(session.Id);
            var ended = await Next();
            Assert.Equal("SessionEnded", ended.GetProperty("EventName").GetString());
            Assert.False(ended.TryGetProperty("SessionInfo", out _));
        }
    }
}
