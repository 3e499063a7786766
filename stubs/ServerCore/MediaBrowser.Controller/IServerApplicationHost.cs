// Stand-in for the server core: the media server's application host.
using System;
using System.Collections.Generic;
using MediaBrowser.Common;
using MediaBrowser.Controller.Codecs;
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

        /// <summary>The codec providers of the part assemblies.</summary>
        IEnumerable<ICodecProvider> CodecProviders { get; }
    }
}
