using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Emby.Client.Model.Services;
using Emby.InputDevicesUI;

// The client app's part: it creates the plug-in with its service root, adds the plug-in's routes to its
// settings menu, and serves a page with the ${Key} labels filled in from the plug-in's texts.
var plugin = new InputDevicesUIPluginInfo(new ServiceRoot());
Console.WriteLine($"{plugin.Name} ({plugin.Id}), script object {plugin.HostObject.ObjectName}");
foreach (var route in plugin.GetRoutes())
{
    Console.WriteLine($"{route.Order} {route.Category}/{route.Title}: {route.Path} (controller {route.Controller})");
}

var path = args.Length > 0 ? args[0] : "inputdevicesui/gamepadconfig.html";
var file = plugin.PluginFiles.First(f => f.Path == path);
var page = new StreamReader(file.StreamProvider.GetStream()).ReadToEnd();
Console.WriteLine(Regex.Replace(page, @"\$\{(\w+)\}", m => plugin.StringResourceManager.GetString(m.Groups[1].Value)));
