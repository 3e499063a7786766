// Stand-in for the server core: the plug-in installer's events.
using System;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Updates;

namespace MediaBrowser.Common.Updates
{
    public interface IInstallationManager
    {
        event EventHandler<GenericEventArgs<PackageVersionInfo>> PluginInstalled;
        event EventHandler<GenericEventArgs<IPlugin>> PluginUninstalled;
        event EventHandler<GenericEventArgs<Tuple<IPlugin, PackageVersionInfo>>> PluginUpdated;
    }
}
