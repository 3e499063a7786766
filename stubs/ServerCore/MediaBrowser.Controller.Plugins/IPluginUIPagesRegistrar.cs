// Stand-in for the server core: where plug-in pages are registered.
using System.Collections.Generic;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Plugins.UI;

namespace MediaBrowser.Controller.Plugins
{
    public interface IPluginUIPagesRegistrar
    {
        bool RegisterPageController(IPlugin plugin, IPluginUIPageController pluginUIPageController);

        IList<IPluginUIPageRegistration> GetPluginUIPageRegistrations();
    }
}
