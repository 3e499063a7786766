// Stand-in for the server core: a plug-in of the server.
using System;
using MediaBrowser.Model.Plugins;

namespace MediaBrowser.Common.Plugins
{
    public interface IPlugin
    {
        Guid Id { get; }

        string Name => GetType().Name;

        PluginInfo GetPluginInfo() => new PluginInfo { Name = Name, Version = GetType().Assembly.GetName().Version?.ToString() };
    }
}
