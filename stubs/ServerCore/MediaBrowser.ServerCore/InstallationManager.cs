// Stand-in for the server core: the plug-in installer. This stand-in installs, updates and removes no plug-ins, so
// its events are never raised.
using System;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Common.Updates;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Updates;

namespace MediaBrowser.ServerCore
{
    public class InstallationManager : IInstallationManager
    {
        public event EventHandler<GenericEventArgs<PackageVersionInfo>> PluginInstalled;
        public event EventHandler<GenericEventArgs<IPlugin>> PluginUninstalled;
        public event EventHandler<GenericEventArgs<Tuple<IPlugin, PackageVersionInfo>>> PluginUpdated;
    }
}
