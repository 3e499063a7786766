// Stand-in for the server core: the media server's application host.
using System;
using MediaBrowser.Common;
using MediaBrowser.Model.Updates;

namespace MediaBrowser.Controller
{
    public interface IServerApplicationHost : IApplicationHost
    {
        string SystemId { get; }

        string FriendlyName { get; }

        bool HasUpdateAvailable { get; }

        bool CanSelfUpdate { get; }

        event EventHandler HasPendingRestartChanged;

        event EventHandler HasUpdateAvailableChanged;

        int HttpPort { get; }

        string GetLocalApiUrl(string host);

        PackageVersionClass SystemUpdateLevel { get; }
    }
}
