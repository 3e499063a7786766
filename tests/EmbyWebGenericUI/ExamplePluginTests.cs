/*
 * Starts the full program twice on the same data folder with the example plug-in loaded, to show
 * that settings saved through the UI API survive a restart. The first run reads the page view and
 * posts a save command. The second run reads the view again and finds the saved values in the
 * returned object. Dispose restores the static library manager, because starting the program
 * replaces it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.ServerCore;
using Xunit;

namespace Tests.EmbyWebGenericUI
{
    /// <summary>The example plug-in (Emby.Web.GenericUI/example) on the program started with it, as the example starts it.</summary>
    // Shares the "server" collection: a started program sets the static BaseItem.LibraryManager, restored after the test.
    [Collection("server")]
    public sealed class ExamplePluginTests : IDisposable
    {
        /// <summary>
        /// Captured before either start replaces the static.
        /// </summary>
        private readonly ILibraryManager previousLibrary = BaseItem.LibraryManager;

        public void Dispose() => BaseItem.LibraryManager = previousLibrary;

        private const string View = "/UI/View?PageId=e1a2b3:Options&ClientLocale=en-US";

        private static HttpClient Client(ServerHost host)
        {
            var client = new HttpClient { BaseAddress = new Uri(host.GetLocalApiUrl("127.0.0.1")) };
            // The token header identifies a user from the copied users file; the UI endpoints
            // serve only administrators.
            client.DefaultRequestHeaders.Add(HttpServer.TokenHeader, "admin-token");
            return client;
        }

        [Fact]
        public async Task ThePluginsPageShowsItsHelpLinkAndKeepsWhatIsSaved()
        {
            var dataPath = Directory.CreateTempSubdirectory("example").FullName;
            Directory.CreateDirectory(Path.Combine(dataPath, "data"));
            // The users file is in place before start, so the token the client sends is known to
            // the program.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Common", "users.json"), Path.Combine(dataPath, "data", "users.json"));

            // The first host is disposed before the second starts, so the second can only get the
            // saved values from what the first left on disk.
            using (var host = MediaServer.Program.Start(dataPath, 0, typeof(GenericUIExample.ExamplePlugin).Assembly))
            {
                var view = await Client(host).GetFromJsonAsync<JsonElement>(View);
                Assert.Equal("https://help.example/xref/fw?uid=example-options", view.GetProperty("HelpUrl").GetString());
                // Data holds the options as a JSON string inside the JSON body, not as a nested
                // object.
                var body = new { PageId = "e1a2b3:Options", CommandId = "PageSave", ItemId = "", Data = "{\"Greeting\":\"Hi there\",\"Repeat\":3}", ClientLocale = "en-US" };
                using var saved = await Client(host).PostAsJsonAsync("/UI/Command", body);
                // The response text becomes the failure message if the save is refused.
                Assert.True(saved.IsSuccessStatusCode, await saved.Content.ReadAsStringAsync());
            }

            using (var host = MediaServer.Program.Start(dataPath, 0, typeof(GenericUIExample.ExamplePlugin).Assembly))
            {
                var options = (await Client(host).GetFromJsonAsync<JsonElement>(View)).GetProperty("EditObjectContainer").GetProperty("Object");
                Assert.Equal(("Hi there", 3), (options.GetProperty("Greeting").GetString(), options.GetProperty("Repeat").GetInt32()));
            }
        }
    }
}
