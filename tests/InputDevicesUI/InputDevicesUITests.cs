/*
 * Checks that the input devices client plug-in ships a page file for each route, that every
 * ${name} placeholder in those pages has text in its string resources, and that every string
 * property of its designer resources class has text.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Emby.Client.Model.Services;
using Emby.InputDevicesUI;
using Emby.InputDevicesUI.Properties;
using Xunit;

namespace Tests.InputDevicesUI
{
    public class InputDevicesUITests
    {
        [Fact]
        public void ClientAppServesEachRoutePageWithItsLabels()
        {
            var plugin = new InputDevicesUIPluginInfo(new ServiceRoot());
            var files = plugin.PluginFiles.ToDictionary(f => f.Path);

            var routes = plugin.GetRoutes();
            // Exactly two routes, ordered 50 and 51.
            Assert.Equal(new[] { 50, 51 }, routes.Select(r => r.Order));
            foreach (var route in routes)
            {
                Assert.Contains(route.Controller, files.Keys);
                var page = new StreamReader(files[route.Path].StreamProvider.GetStream()).ReadToEnd();
                // Each ${Key} is replaced by its resource text; a key with no text fails the test
                // and names the placeholder.
                var shown = Regex.Replace(page, @"\$\{(\w+)\}", m => plugin.StringResourceManager.GetString(m.Groups[1].Value)
                    ?? throw new Xunit.Sdk.XunitException("no text for " + m.Value));
                Assert.Contains(route.Path.EndsWith("gamepadconfig.html") ? "Gamepad Play" : "OK | Confirm", shown);
            }
        }

        [Fact]
        public void EveryDesignerPropertyFindsItsText()
        {
            foreach (var property in typeof(InputDeviceResources).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                // The properties are static, so they are read with a null target; the property
                // name is the failure message.
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }
        }
    }
}
