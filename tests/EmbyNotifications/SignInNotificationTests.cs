/*
 * Starts an OwnServer from a users list, a library list and a webhooks.json holding one hook,
 * drives it over HTTP and reads what the hook posts to a HookListener. The first test sends two
 * failed sign-ins and one good one, then checks the events, the failure title, the device and the
 * user. The second marks Film played and favourite and checks that both events name Film and
 * alice. A request for an unknown item gets 404 and no event.
 */
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Tests.Common;
using Xunit;
using HookListener = Tests.EmbyNotifications.NotificationTests.HookListener;

namespace Tests.EmbyNotifications
{
    /// <summary>Sign-ins and user data changes on the started program reach a webhook (a loopback listener) as notifications.</summary>
    [Collection("server")]
    public class SignInNotificationTests
    {
        [Fact]
        public async Task FailedAndSucceededSignInsAreDeliveredToTheWebhook()
        {
            using var listener = new HookListener();
            // Empty UserIds and LibraryIds; the test expects every listed event to be delivered,
            // including a failure for a user that does not exist.
            var hook = "{ \"Url\": \"" + listener.Url + "signin\", \"EventIds\": [\"user.authenticationfailed\", \"user.authenticated\"], \"UserIds\": [], \"LibraryIds\": [] }";
            using var server = new OwnServer(
                "[{ \"Name\": \"alice\", \"Id\": \"0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e301\", \"AccessToken\": \"alice-token\", \"Password\": \"secret\", \"Policy\": { \"IsAdministrator\": true } }]",
                "[]",
                ("webhooks.json", "{ \"Webhooks\": [" + hook + "] }"));

            // A wrong password and an unknown user both give 401, and each is expected to send
            // user.authenticationfailed.
            Assert.Equal(HttpStatusCode.Unauthorized, (await server.Post("/Users/AuthenticateByName", new { Username = "alice", Pw = "wrong" })).Status);
            Assert.Equal(HttpStatusCode.Unauthorized, (await server.Post("/Users/AuthenticateByName", new { Username = "mallory", Pw = "secret" })).Status);
            Assert.Equal(HttpStatusCode.OK, (await server.Post("/Users/AuthenticateByName", new { Username = "alice", Pw = "secret" })).Status);

            var bodies = Enumerable.Range(0, 3).Select(i => JsonDocument.Parse(listener.Next().Body).RootElement).ToList();
            Assert.Equal(new[] { "user.authenticationfailed", "user.authenticationfailed", "user.authenticated" }, bodies.Select(b => b.GetProperty("Event").GetString()));
            var failed = Emby.Resources.Resources.ResourceManager.GetString("FailedLoginAttemptFromOn");
            // The failure title fills the localized template with the attempted user name, the
            // client address and the server's friendly name, in that order.
            Assert.Equal(string.Format(failed, "mallory", "127.0.0.1", server.Host.FriendlyName), bodies[1].GetProperty("Title").GetString());
            // The failure notification is expected to carry the device the request came from, here
            // named Test device.
            Assert.Equal("Test device", bodies[0].GetProperty("DeviceInfo").GetProperty("Name").GetString());
            Assert.Equal("alice", bodies[2].GetProperty("User").GetProperty("Name").GetString());
            Assert.True(listener.IsEmpty);
        }

        [Fact]
        public async Task MarkingPlayedAndFavouriteIsDeliveredToTheWebhook()
        {
            using var listener = new HookListener();
            var hook = "{ \"Url\": \"" + listener.Url + "userdata\", \"EventIds\": [\"item.markplayed\", \"item.rate\"], \"UserIds\": [], \"LibraryIds\": [] }";
            using var server = new OwnServer(
                "[{ \"Name\": \"alice\", \"Id\": \"0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e301\", \"AccessToken\": \"alice-token\", \"Policy\": { \"IsAdministrator\": true } }]",
                "[{ \"Type\": \"CollectionFolder\", \"InternalId\": 1, \"Name\": \"Movies\" }, { \"Type\": \"Movie\", \"InternalId\": 2, \"ParentId\": 1, \"Name\": \"Film\", \"Path\": \"/media/film.mkv\" }]",
                ("webhooks.json", "{ \"Webhooks\": [" + hook + "] }"));

            // Posts with no body and alice's access token; the JSON replies report the new played
            // and favourite state.
            var played = await server.Post("/Users/0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e301/PlayedItems/2", null, "alice-token");
            var favourite = await server.Post("/Users/0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e301/FavoriteItems/2", null, "alice-token");
            // Item 99 is not in library.json, so the request gets 404; the two expected events and
            // the empty listener show it produced no notification.
            Assert.Equal(HttpStatusCode.NotFound, (await server.Post("/Users/0c1f1b4e-9d6a-4a55-a1a2-c7c2b0d9e301/PlayedItems/99", null, "alice-token")).Status);

            Assert.True(played.Json.GetProperty("Played").GetBoolean() && favourite.Json.GetProperty("IsFavorite").GetBoolean());
            var bodies = Enumerable.Range(0, 2).Select(i => JsonDocument.Parse(listener.Next().Body).RootElement).ToList();
            Assert.Equal(new[] { "item.markplayed", "item.rate" }, bodies.Select(b => b.GetProperty("Event").GetString()));
            Assert.All(bodies, b => Assert.Equal(("Film", "alice"), (b.GetProperty("Item").GetProperty("Name").GetString(), b.GetProperty("User").GetProperty("Name").GetString())));
            Assert.True(listener.IsEmpty);
        }
    }
}
