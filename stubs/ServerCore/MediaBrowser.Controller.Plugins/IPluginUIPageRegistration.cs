// Stand-in for the server core: a registered plug-in page, for the server's menus.
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Plugins.UI;

namespace MediaBrowser.Controller.Plugins
{
    public interface IPluginUIPageRegistration
    {
        IPlugin Plugin { get; }

        string PageId { get; }

        PluginPageInfo PageInfo { get; }

        string Href { get; }

        IPluginUIPageController PluginUIPageController { get; }
    }
}
