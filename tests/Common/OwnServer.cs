using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.ServerCore;

namespace Tests.Common
{
    /// <summary>
    /// The program started in-process on a data folder of its own (users, library, configuration files), for tests that
    /// change user data or need a library of their own. Use it in the "server" collection: the library takes over the static BaseItem.LibraryManager,
    /// which is given back when it stops.
    /// </summary>
    public sealed class OwnServer : IDisposable
    {
        private readonly ILibraryManager _previousLibrary = BaseItem.LibraryManager;

        public OwnServer(string users, string library, params (string Name, string Text)[] configFiles)
        {
            var root = Directory.CreateTempSubdirectory("server").FullName;
            Directory.CreateDirectory(Path.Combine(root, "data"));
            Directory.CreateDirectory(Path.Combine(root, "config"));
            File.WriteAllText(Path.Combine(root, "data", "users.json"), users);
            File.WriteAllText(Path.Combine(root, "data", "library.json"), library);
            foreach (var (name, text) in configFiles)
            {
                File.WriteAllText(Path.Combine(root, "config", name), text);
            }

            Host = MediaServer.Program.Start(root, 0);
        }

        public ServerHost Host { get; }

        /// <summary>A client on the device, signed in with the token when one is given.</summary>
        public HttpClient Client(string token = null, string deviceId = "device-1")
        {
            var client = new HttpClient { BaseAddress = new Uri(Host.GetLocalApiUrl("127.0.0.1")) };
            client.DefaultRequestHeaders.Add("X-Emby-Client", "Tests");
            client.DefaultRequestHeaders.Add("X-Emby-Device-Id", deviceId);
            client.DefaultRequestHeaders.Add("X-Emby-Device-Name", "Test device");
            if (token != null)
            {
                client.DefaultRequestHeaders.Add(HttpServer.TokenHeader, token);
            }

            return client;
        }

        /// <summary>Posts the body as JSON and gives the answer's status and its JSON, if any.</summary>
        public async Task<(System.Net.HttpStatusCode Status, JsonElement Json)> Post(string url, object body, string token = null, string deviceId = "device-1")
        {
            using var response = await Client(token, deviceId).PostAsJsonAsync(url, body);
            var text = await response.Content.ReadAsStringAsync();
            return (response.StatusCode, response.IsSuccessStatusCode && text.Length > 0 ? JsonDocument.Parse(text).RootElement : default);
        }

        public void Dispose()
        {
            Host.Dispose();
            BaseItem.LibraryManager = _previousLibrary;
        }
    }
}
