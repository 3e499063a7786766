/*
 * Starts a server host over a fresh temporary folder whose users.json, library.json and
 * webhooks.json are written first, with the notification assembly added as parts, and checks
 * webhook deliveries on a loopback HTTP listener. The tests cover playback.start filtering by
 * user, library and event, the library.new rules, and the one-time migration of legacy webhooks.
 * They also check the category catalogue and the priority queue's ordering. The static
 * BaseItem.LibraryManager is captured at construction and restored on dispose so the collection's
 * shared server gets it back.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading.Tasks;
using Emby.Notifications;
using Emby.Webhooks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Notifications;
using MediaBrowser.Controller.Session;
using MediaBrowser.ServerCore;
using Xunit;

namespace Tests.EmbyNotifications
{
    /// <summary>
    /// The notification engine on the core stand-in, started as the program starts it, with the webhooks notifier
    /// posting to a loopback listener. In the "server" collection, as the library's items find their parents through
    /// a static of the core.
    /// </summary>
    [Collection("server")]
    public class NotificationTests : IDisposable
    {
        /// <summary>
        /// The two user ids in N form (no hyphens); the hooks filter on this form, while
        /// NewDataFolder writes them hyphenated through Guid.Parse.
        /// </summary>
        private const string Alice = "0c1f1b4e9d6a4a55a1a2c7c2b0d9e101";
        private const string Bob = "0c1f1b4e9d6a4a55a1a2c7c2b0d9e102";

        /// <summary>
        /// xUnit builds a new instance for each test, so this captures the value as it was before
        /// that test started its hosts.
        /// </summary>
        private readonly ILibraryManager _serverLibrary = BaseItem.LibraryManager;

        /// <summary>Gives the items back the library of the collection's running server.</summary>
        public void Dispose() => BaseItem.LibraryManager = _serverLibrary;

        [Fact]
        public async Task PlaybackStartReachesOnlyTheMatchingWebhooks()
        {
            using var listener = new HookListener();
            // The test expects a library to be identified by a Guid whose first field is the
            // folder's InternalId (1 Movies, 3 Shows) with the rest zero, in N form.
            var moviesLibrary = new Guid(1, 0, 0, new byte[8]).ToString("N");
            var showsLibrary = new Guid(3, 0, 0, new byte[8]).ToString("N");
            // Six hooks in this order: alice on a port nobody listens on, bob only, Shows only,
            // alice for pause only, then alice in Movies as multipart and as JSON. For alice
            // playing Film in Movies, only the last two should arrive.
            var data = NewDataFolder(
                Hook(FreeUrl() + "down", false, "\"UserIds\": [\"" + Alice + "\"]"),
                Hook(listener.Url + "bob", false, "\"UserIds\": [\"" + Bob + "\"]"),
                Hook(listener.Url + "shows", false, "\"LibraryIds\": [\"" + showsLibrary + "\"]"),
                Hook(listener.Url + "pause", false, "\"UserIds\": [\"" + Alice + "\"]", "playback.pause"),
                Hook(listener.Url + "multipart", true, "\"UserIds\": [\"" + Alice + "\"], \"LibraryIds\": [\"" + moviesLibrary + "\"]"),
                Hook(listener.Url + "json", false, "\"UserIds\": [\"" + Alice + "\"]"));
            using var host = StartHost(data);
            var sessions = host.Resolve<SessionManager>();
            var alice = host.Resolve<IUserManager>().GetUserById(Alice);
            // The device name Laptop given here appears in the expected Title.
            var session = sessions.LogSessionActivity("Web", "dev1", "Laptop", "127.0.0.1", alice);

            sessions.OnPlaybackStart(session, host.Resolve<ILibraryManager>().GetItemById(2), 0);

            // Delivery to a notifier keeps its queue's order: a wrongly queued hook would come before the last one;
            // the hook whose server is down fails first, and the next ones still go.
            var multipart = listener.Next();
            var json = listener.Next();
            // Bob's, the Shows and the pause hooks fail their user, library or event filter, so
            // only these two paths arrive.
            Assert.Equal(new[] { "/multipart", "/json" }, new[] { multipart.Path, json.Path });
            Assert.StartsWith("multipart/form-data", multipart.ContentType);
            // In the multipart body, the notification travels as a form field named data.
            Assert.Contains("name=data", multipart.Body);
            Assert.StartsWith("application/json", json.ContentType);
            var body = JsonDocument.Parse(json.Body).RootElement;
            Assert.Equal("playback.start", body.GetProperty("Event").GetString());
            Assert.Equal("alice", body.GetProperty("User").GetProperty("Name").GetString());
            Assert.Equal("Film", body.GetProperty("Item").GetProperty("Name").GetString());
            var title = body.GetProperty("Title").GetString();
            // Title is the localized template filled with user, item and device names in that
            // order.
            Assert.Equal(string.Format(Emby.Resources.Resources.ResourceManager.GetString("UserStartedPlayingItemWithValues"), "alice", "Film", "Laptop"), title);
            Assert.True(listener.IsEmpty);
        }

        [Fact]
        public void NewMediaIsAnnouncedOnlyForStandaloneFiles()
        {
            using var listener = new HookListener();
            // The hook has an empty LibraryIds list, and the test expects it still to fire for the
            // Movies item.
            using var host = StartHost(NewDataFolder(Hook(listener.Url + "new", false, "\"LibraryIds\": []", "library.new")));
            var library = (LibraryManager)host.Resolve<ILibraryManager>();

            // The trailer extra, the virtual item and the folder are each expected to produce no
            // library.new; only Sequel, a plain movie file, is announced.
            library.CreateItem(new MediaBrowser.Controller.Entities.Movies.Movie { Name = "Trailer", Path = "/media/t.mkv", ParentId = 1, ExtraType = MediaBrowser.Model.Entities.ExtraType.Trailer });
            library.CreateItem(new MediaBrowser.Controller.Entities.Movies.Movie { Name = "Virtual", Path = "/media/v.mkv", ParentId = 1, IsVirtualItem = true });
            library.CreateItem(new Folder { Name = "Folder", Path = "/media/f", ParentId = 1 });
            library.CreateItem(new MediaBrowser.Controller.Entities.Movies.Movie { Name = "Sequel", Path = "/media/sequel.mkv", ParentId = 1 });

            var body = JsonDocument.Parse(listener.Next().Body).RootElement;
            Assert.Equal("library.new", body.GetProperty("Event").GetString());
            Assert.Equal("Sequel", body.GetProperty("Item").GetProperty("Name").GetString());
            Assert.True(listener.IsEmpty);
        }

        [Fact]
        public void MigrationMovesALegacyWebhookIntoOneUserNotificationOnce()
        {
            var url = FreeUrl() + "hook";
            var data = NewDataFolder(Hook(url, true, "\"UserIds\": [\"" + Bob + "\"]"));
            // The first start is expected to migrate the legacy hook into one stored notification
            // owned by alice, the administrator, with the multipart flag kept as the string "true"
            // and bob as the user filter.
            using (var host = StartHost(data))
            {
                var saved = host.Resolve<INotificationManager>().GetUserNotifications(Notifier.StaticKey).Single();
                Assert.Equal(Alice, saved.UserId);
                Assert.Equal(url, saved.Options["Url"]);
                Assert.Equal("true", saved.Options["EnableMultipartFormData"]);
                Assert.Equal(new[] { Bob }, saved.UserIds);
            }

            // A second start on the same data folder must not migrate again, so there is still one
            // notification.
            using (var again = StartHost(data))
            {
                Assert.Single(again.Resolve<INotificationManager>().GetUserNotifications(Notifier.StaticKey));
            }
        }

        [Fact]
        public void CatalogueGroupsTypesIntoCategoriesInTheFixedOrder()
        {
            using var host = StartHost(NewDataFolder());
            // Starting the host sets NotificationManager.Current. The catalogue lists its
            // categories in a fixed order with 27 event types in all, each under its own category
            // and with unique ids.
            var categories = NotificationManager.Current.GetNotificationCategories("en-US");

            Assert.Equal(new[] { "system", "library", "playback", "users", "devices", "plugins", "livetv", "external" }, categories.Select(c => c.Id));
            Assert.Equal(27, categories.Sum(c => c.Events.Length));
            Assert.All(categories, c => Assert.All(c.Events, e => Assert.Equal(c.Id, e.CategoryId)));
            var ids = categories.SelectMany(c => c.Events).Select(e => e.Id).ToList();
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }

        [Fact]
        public void PriorityQueueGivesTheLowestPriorityFirstAndKeepsTheOrderOfEqualOnes()
        {
            // Lower priority values leave first, and equal ones keep insertion order (a1, a2, a3);
            // dequeuing an empty queue throws InvalidOperationException.
            var queue = new GenericPriorityQueue<Node, int>();
            foreach (var (name, priority) in new[] { ("c", 3), ("a1", 1), ("b", 2), ("a2", 1), ("d", 4), ("a3", 1) })
            {
                queue.Enqueue(new Node { Name = name }, priority);
            }

            var order = Enumerable.Range(0, 6).Select(i => queue.Dequeue().Name);
            Assert.Equal(new[] { "a1", "a2", "a3", "b", "c", "d" }, order);
            Assert.Throws<InvalidOperationException>(() => queue.Dequeue());
        }

        private class Node : GenericPriorityQueueNode<int>
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Binding port 0 lets the OS choose a free port; the port is read and released, so nothing
        /// is listening there when the URL is returned.
        /// </summary>
        private static string FreeUrl()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Builds one legacy webhook object from the URL, the multipart flag, a single event id
        /// (playback.start by default) and a raw filter fragment, such as a UserIds array, spliced
        /// in as extra properties.
        /// </summary>
        private static string Hook(string url, bool multipart, string filter, string eventId = "playback.start")
        {
            return "{ \"Url\": \"" + url + "\", \"EnableMultipartFormData\": " + (multipart ? "true" : "false")
                + ", \"EventIds\": [\"" + eventId + "\"], " + filter + " }";
        }

        /// <summary>Two users (alice the administrator), two libraries with a film in the first, the legacy webhooks.</summary>
        private static string NewDataFolder(params string[] hooks)
        {
            var root = Directory.CreateTempSubdirectory("notifications").FullName;
            Directory.CreateDirectory(Path.Combine(root, "data"));
            Directory.CreateDirectory(Path.Combine(root, "config"));
            // Ids are written hyphenated through Guid.Parse; alice is administrator, which the
            // migration test expects to make her the owner.
            File.WriteAllText(Path.Combine(root, "data", "users.json"), "[{ \"Name\": \"alice\", \"Id\": \"" + Guid.Parse(Alice) + "\", \"Policy\": { \"IsAdministrator\": true } }, { \"Name\": \"bob\", \"Id\": \"" + Guid.Parse(Bob) + "\" }]");
            File.WriteAllText(Path.Combine(root, "data", "library.json"), "[{ \"Type\": \"CollectionFolder\", \"InternalId\": 1, \"Name\": \"Movies\" },"
                + " { \"Type\": \"Movie\", \"InternalId\": 2, \"ParentId\": 1, \"Name\": \"Film\", \"Path\": \"/media/film.mkv\" },"
                + " { \"Type\": \"CollectionFolder\", \"InternalId\": 3, \"Name\": \"Shows\" }]");
            File.WriteAllText(Path.Combine(root, "config", "webhooks.json"), "{ \"Webhooks\": [" + string.Join(",", hooks) + "] }");
            return root;
        }

        /// <summary>The core with the services that the notification engine takes, and Emby.Notifications as its part.</summary>
        private static ServerHost StartHost(string dataPath)
        {
            var host = new ServerHost(dataPath, 0);
            // Services that depend on others resolve them from the host, so this order matters;
            // IUserManager is resolved without being registered here.
            host.Register(new LibraryManager(host.ApplicationPaths, host.Logger));
            host.Register(new SessionManager(host.Resolve<IUserManager>()));
            host.Register(new MediaBrowser.Controller.Dto.DtoService(host));
            host.Register(new LocalizationManager(Emby.Resources.Resources.ResourceManager));
            host.Register(new InstallationManager());
            host.Register(new UserDataManager(host.Resolve<ILibraryManager>()));
            host.Register(new DeviceManager());
            host.Register(new LiveTvManager(host.Resolve<ILibraryManager>()));
            // The notification parts must be added before Start, which brings up the engine and
            // runs the webhook migration.
            host.AddParts(new[] { typeof(NotificationManager).Assembly });
            host.Start();
            return host;
        }

        /// <summary>Answers every POST on a free loopback port and keeps what it received.</summary>
        internal sealed class HookListener : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            /// <summary>
            /// A BlockingCollection lets Next wait with a timeout while Listen adds requests from
            /// its background task.
            /// </summary>
            private readonly BlockingCollection<(string Path, string ContentType, string Body)> _received = new BlockingCollection<(string, string, string)>();

            public HookListener()
            {
                Url = FreeUrl();
                _listener.Prefixes.Add(Url);
                _listener.Start();
                // The listen loop runs on the thread pool without being awaited and stops once the
                // listener is closed.
                Task.Run(Listen);
            }

            public string Url { get; }

            public bool IsEmpty => _received.Count == 0;

            public (string Path, string ContentType, string Body) Next()
            {
                // Takes the oldest received request, waiting up to ten seconds, and fails the test
                // if none arrives.
                Assert.True(_received.TryTake(out var request, TimeSpan.FromSeconds(10)), "no webhook arrived");
                return request;
            }

            private async Task Listen()
            {
                while (_listener.IsListening)
                {
                    // Each request is read in full and recorded before its response is closed, so
                    // the sender sees the request finish only after it is recorded.
                    var context = await _listener.GetContextAsync();
                    using (var reader = new StreamReader(context.Request.InputStream))
                    {
                        _received.Add((context.Request.Url.AbsolutePath, context.Request.ContentType, await reader.ReadToEndAsync()));
                    }

                    context.Response.Close();
                }
            }

            public void Dispose() => _listener.Close();
        }
    }
}
