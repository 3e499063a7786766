/*
 * Runs a server of its own for each test, with one administrator, alice, and a series of three
 * episodes, so that playback and sign-out change no data the shared tests read. The first test
 * signs in by name, subscribes to session events over a WebSocket and follows one session through
 * playback start, pause, stop and logout. The second plays an episode part of the way and then to
 * its end, then checks next-up, resume and the saved library file. Post here is OwnServer's, which
 * gives the status together with the JSON answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.ServerCore;
using Tests.Common;
using Xunit;

namespace Tests.Api
{
    /// <summary>A client signs in by name and password, reports playback and signs out, all through the started program.</summary>
    [Collection("server")]
    public class SignInAndPlaybackTests
    {
        /// <summary>
        /// The same id goes into the users file and into the resume route path.
        /// </summary>
        private const string AliceId = "0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e201";

        /// <summary>
        /// The AccessToken set here is the token that sign-in is expected to give back, as the
        /// first test checks.
        /// </summary>
        private const string Users = "[{ \"Name\": \"alice\", \"Id\": \"" + AliceId + "\", \"AccessToken\": \"alice-token\", \"Password\": \"secret\", \"Policy\": { \"IsAdministrator\": true } }]";

        /// <summary>A series of three episodes of ten seconds each.</summary>
        private const string Library = "[{ \"Type\": \"CollectionFolder\", \"InternalId\": 1, \"Name\": \"TV Shows\", \"CollectionType\": \"tvshows\" },"
            + " { \"Type\": \"Series\", \"InternalId\": 10, \"ParentId\": 1, \"Name\": \"Night Harbor\" },"
            + " { \"Type\": \"Season\", \"InternalId\": 11, \"ParentId\": 10, \"Name\": \"Season 1\", \"IndexNumber\": 1 },"
            + " { \"Type\": \"Episode\", \"InternalId\": 12, \"ParentId\": 11, \"Name\": \"Pilot\", \"IndexNumber\": 1, \"ParentIndexNumber\": 1, \"RunTimeTicks\": 100000000, \"MediaType\": \"Video\" },"
            + " { \"Type\": \"Episode\", \"InternalId\": 13, \"ParentId\": 11, \"Name\": \"Low Tide\", \"IndexNumber\": 2, \"ParentIndexNumber\": 1, \"RunTimeTicks\": 100000000, \"MediaType\": \"Video\" },"
            + " { \"Type\": \"Episode\", \"InternalId\": 14, \"ParentId\": 11, \"Name\": \"Return\", \"IndexNumber\": 3, \"ParentIndexNumber\": 1, \"RunTimeTicks\": 100000000, \"MediaType\": \"Video\" }]";

        [Fact]
        public async Task SessionEvents_ArePushedForTheSignedInClientsSessionOnly()
        {
            using var server = new OwnServer(Users, Library);
            // The password goes as Pw; OwnServer's client sends device-1, which the answer's
            // session is expected to carry.
            var signIn = await server.Post("/Users/AuthenticateByName", new { Username = "alice", Pw = "secret" });
            Assert.Equal(HttpStatusCode.OK, signIn.Status);
            var token = signIn.Json.GetProperty("AccessToken").GetString();
            var sessionId = signIn.Json.GetProperty("SessionInfo").GetProperty("Id").GetString();
            Assert.Equal(("alice-token", "alice", "device-1"), (token, signIn.Json.GetProperty("User").GetProperty("Name").GetString(), signIn.Json.GetProperty("SessionInfo").GetProperty("DeviceId").GetString()));

            using var socket = new ClientWebSocket();
            // The socket sends its token in the same header that HTTP clients use.
            socket.Options.SetRequestHeader(HttpServer.TokenHeader, token);
            // The WebSocket address is the HTTP API address with its scheme changed, plus /socket.
            await socket.ConnectAsync(new Uri(server.Host.GetLocalApiUrl("127.0.0.1").Replace("http", "ws") + "/socket"), CancellationToken.None);
            // The Data string holds three comma-separated values ending in the session id; every
            // event checked after this is for that session.
            await socket.SendAsync(Encoding.UTF8.GetBytes("{\"MessageType\":\"SessionEventsStart\",\"Data\":\"0,1000," + sessionId + "\"}"), WebSocketMessageType.Text, true, CancellationToken.None);

            async Task<JsonElement> Next()
            {
                // One receive fills at most 16384 bytes, so each message is read whole only up to
                // that size, and it waits no more than five seconds.
                var buffer = new byte[16384];
                var received = await socket.ReceiveAsync(buffer, new CancellationTokenSource(5000).Token);
                return JsonDocument.Parse(buffer.AsMemory(0, received.Count)).RootElement.GetProperty("Data");
            }

            // The first message after subscribing carries the subscribed session itself.
            Assert.Equal(sessionId, (await Next()).GetProperty("SessionInfo").GetProperty("Id").GetString());
            // The same user on another device has a session of its own, whose events this subscriber doesn't get.
            await server.Post("/Sessions/Playing", new { ItemId = "13", PositionTicks = 0 }, token, "device-2");
            // Playback on device-1 is the next event received, which shows the device-2 start was
            // not sent to this subscriber.
            Assert.Equal(HttpStatusCode.NoContent, (await server.Post("/Sessions/Playing", new { ItemId = "12", PositionTicks = 0 }, token)).Status);
            var start = await Next();
            Assert.Equal(("PlaybackStart", sessionId), (start.GetProperty("EventName").GetString(), start.GetProperty("SessionInfo").GetProperty("Id").GetString()));
            // A progress report with IsPaused set arrives as a Pause event that carries the
            // position of 50 and the paused flag.
            await server.Post("/Sessions/Playing/Progress", new { ItemId = "12", PositionTicks = 50, IsPaused = true }, token);
            var pause = await Next();
            Assert.Equal(("Pause", 50, true), (pause.GetProperty("EventName").GetString(), pause.GetProperty("PositionTicks").GetInt32(), pause.GetProperty("IsPaused").GetBoolean()));
            await server.Post("/Sessions/Playing/Stopped", new { ItemId = "12", PositionTicks = 60 }, token);
            Assert.Equal("PlaybackStop", (await Next()).GetProperty("EventName").GetString());
            Assert.Equal(HttpStatusCode.NoContent, (await server.Post("/Sessions/Logout", new { }, token)).Status);
            // Logout ends the session, and the SessionEnded event carries no SessionInfo.
            var ended = await Next();
            Assert.Equal("SessionEnded", ended.GetProperty("EventName").GetString());
            Assert.False(ended.TryGetProperty("SessionInfo", out _));
        }

        [Fact]
        public async Task NextUpAndResume_FollowWhatWasPlayed_AnEpisodeIsPlayedOnlyWhenStoppedAtItsEnd()
        {
            using var server = new OwnServer(Users, Library);
            var token = (await server.Post("/Users/AuthenticateByName", new { Username = "alice", Pw = "secret" })).Json.GetProperty("AccessToken").GetString();
            // Reads an item list through this test's own server with alice's token.
            async Task<string[]> Names(string url)
            {
                var json = await server.Client(token).GetFromJsonAsync<JsonElement>(url);
                return json.GetProperty("Items").EnumerateArray().Select(i => i.GetProperty("Name").GetString()).ToArray();
            }

            var resume = "/Users/" + AliceId + "/HomeSections/resume/Items";
            // Stopping at 40000000 ticks of a 100000000-tick episode, four seconds of ten, leaves
            // Pilot unplayed: next-up stays empty and Pilot is on the resume list.
            await server.Post("/Sessions/Playing", new { ItemId = "12", PositionTicks = 0 }, token);
            await server.Post("/Sessions/Playing/Stopped", new { ItemId = "12", PositionTicks = 40000000 }, token);
            Assert.Empty(await Names("/Shows/NextUp?SeriesId=10"));
            Assert.Equal(new[] { "Pilot" }, await Names(resume));

            // Stopping at 100000000 ticks, the full runtime, marks Pilot played: next-up moves to
            // Low Tide, the next episode by index, and the resume list empties.
            await server.Post("/Sessions/Playing", new { ItemId = "12", PositionTicks = 40000000 }, token);
            await server.Post("/Sessions/Playing/Stopped", new { ItemId = "12", PositionTicks = 100000000 }, token);
            Assert.Equal(new[] { "Low Tide" }, await Names("/Shows/NextUp?SeriesId=10"));
            Assert.Empty(await Names(resume));

            // The user data lasts a restart: it is saved with the library.
            var saved = JsonDocument.Parse(File.ReadAllText(Path.Combine(server.Host.ApplicationPaths.DataPath, "library.json"))).RootElement;
            // Single throws unless exactly one item, and then exactly one user entry, is found;
            // that entry's Played flag must be true.
            var pilot = saved.EnumerateArray().Single(i => i.GetProperty("InternalId").GetInt64() == 12);
            Assert.True(pilot.GetProperty("UserData").EnumerateObject().Single().Value.GetProperty("Played").GetBoolean());
        }
    }
}
