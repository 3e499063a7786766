/*
 * Registers a test page controller on the shared server fixture's host and calls the view and
 * command endpoints over HTTP. One test walks through a save, a save that moves on to a second
 * page, and a back command; the other checks that a non-administrator gets 403 and a caller
 * without a token gets 401. The controller is static, so the registration made for each test
 * points at the same object, and the value it received can be read after the HTTP calls.
 */
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using MediaBrowser.Controller.Plugins;
using Tests.Common;
using Xunit;

namespace Tests.EmbyWebGenericUI
{
    /// <summary>GET /UI/View and POST /UI/Command of the started program, with a page registered as a plug-in registers it.</summary>
    [Collection("server")]
    public class GenericUIApiTests
    {
        /// <summary>
        /// Static, so the controller registered for every test instance is one object whose saved
        /// value the tests can inspect.
        /// </summary>
        private static readonly TestPageController Controller = new TestPageController();
        private readonly ServerFixture server;

        public GenericUIApiTests(ServerFixture server)
        {
            this.server = server;
            // Runs for each test, since xUnit builds a new instance per test; each registration
            // hands over the same controller.
            server.Host.Resolve<IPluginUIPagesRegistrar>().RegisterPageController(new TestPlugin(), Controller);
        }

        private async Task<JsonElement> Command(string commandId, string itemId = "", string data = null)
        {
            // Every command targets the same page; ItemId and Data are left empty unless a command
            // needs them.
            var body = new { PageId = "a1b2c3:Paths", CommandId = commandId, ItemId = itemId, Data = data, ClientLocale = "en-US" };
            using var response = await server.Client(ServerFixture.AdminToken).PostAsJsonAsync("/UI/Command", body);
            // The response body becomes the failure message if the command is refused.
            Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
            return await response.Content.ReadFromJsonAsync<JsonElement>();
        }

        [Fact]
        public async Task AnAdministratorGetsThePageAndRunsSaveAndBack()
        {
            var view = await server.GetJson("/UI/View?PageId=a1b2c3:Paths&ClientLocale=en-US");
            Assert.Equal("Paths", view.GetProperty("Caption").GetString());
            var editors = view.GetProperty("EditObjectContainer").GetProperty("EditorRoot").GetProperty("EditorItems");
            Assert.Equal(new[] { "UseCustom", "Custom" }, editors.EnumerateArray().Select(e => e.GetProperty("Id").GetString()));

            var saved = await Command("PageSave", data: "{\"UseCustom\":true,\"Custom\":\"/media\"}");
            Assert.Equal("/media", saved.GetProperty("EditObjectContainer").GetProperty("Object").GetProperty("Custom").GetString());
            // The controller itself received the saved object, not only the response.
            Assert.Equal("/media", Controller.Saved.Custom);

            // Saving with item id next answers with the page captioned Second; PageBack then
            // returns to Paths.
            Assert.Equal("Second", (await Command("PageSave", "next")).GetProperty("Caption").GetString());
            Assert.Equal("Paths", (await Command("PageBack")).GetProperty("Caption").GetString());
        }

        [Fact]
        public async Task OnlyAnAdministratorIsServed()
        {
            using var viewer = await server.Client(ServerFixture.UserToken).GetAsync("/UI/View?PageId=a1b2c3:Paths");
            Assert.Equal(HttpStatusCode.Forbidden, viewer.StatusCode);
            using var anonymous = await server.Client().GetAsync("/UI/View?PageId=a1b2c3:Paths");
            Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);
        }
    }
}
