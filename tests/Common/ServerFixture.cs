/*
 * Starts the one server of the "server" test collection: a temporary folder with copies of the
 * test library and users, the program started on port 0, and its local address kept for HTTP
 * clients. ServerCollection makes xUnit share one instance among all test classes in the
 * collection and dispose of it after them.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using MediaBrowser.ServerCore;
using Xunit;

namespace Tests.Common
{
    /// <summary>The program started in-process on a free port, on a temporary data folder with the test library and users.</summary>
    public sealed class ServerFixture : IDisposable
    {
        public const string AdminToken = "admin-token";
        public const string UserToken = "user-token";

        public ServerFixture()
        {
            // Each fixture gets a fresh temporary folder, so it starts from the copied files
            // alone.
            DataPath = Directory.CreateTempSubdirectory("server").FullName;
            var data = Directory.CreateDirectory(Path.Combine(DataPath, "data")).FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Common", "library.json"), Path.Combine(data, "library.json"));
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Common", "users.json"), Path.Combine(data, "users.json"));
            // Port 0 lets the program take a free port, which is why BaseUrl is read from the host
            // only after it starts.
            Host = MediaServer.Program.Start(DataPath, 0);
            BaseUrl = Host.GetLocalApiUrl("127.0.0.1");
        }

        public string DataPath { get; }

        public ServerHost Host { get; }

        public string BaseUrl { get; }

        /// <summary>
        /// With a null token the client sends no token header and is treated as not signed in.
        /// </summary>
        public HttpClient Client(string token = null)
        {
            var client = new HttpClient { BaseAddress = new Uri(BaseUrl) };
            if (token != null)
            {
                client.DefaultRequestHeaders.Add(HttpServer.TokenHeader, token);
            }

            return client;
        }

        public async Task<JsonElement> GetJson(string url, string token = AdminToken)
        {
            // Asserts a success status before parsing and puts the route, status and body in the
            // failure message; the admin token is the default.
            using var response = await Client(token).GetAsync(url);
            Assert.True(response.IsSuccessStatusCode, url + " answered " + response.StatusCode + ": " + await response.Content.ReadAsStringAsync());
            return await response.Content.ReadFromJsonAsync<JsonElement>();
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
