/*
 * Pairs a plugin and a page id with that page's controller and the link that opens the page. Every
 * value is set once in the constructor, and all properties are read-only afterwards.
 */
using MediaBrowser.Common.Plugins;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Plugins.UI;
using System.Web;

namespace Emby.Web.GenericUI.Model
{
    internal class PluginUIPageRegistration : IPluginUIPageRegistration
    {
        public PluginUIPageRegistration(IPlugin plugin, string pageId, IPluginUIPageController pluginUIPageController)
        {
            Plugin = plugin;
            PageId = pageId;
            // PageInfo is read from the controller once, here; if the controller later exposes a
            // different PageInfo, this registration keeps the old one.
            PageInfo = pluginUIPageController.PageInfo;
            PluginUIPageController = pluginUIPageController;
            // The id is URL-encoded, so a pageId of "my page" yields "genericui?PageId=my+page".
            Href = string.Format("genericui?PageId={0}", HttpUtility.UrlEncode(pageId));
        }

        public IPlugin Plugin { get; }

        public string PageId { get; }

        public PluginPageInfo PageInfo { get; }

        public string Href { get; }

        public IPluginUIPageController PluginUIPageController { get; }

       
    }
}
