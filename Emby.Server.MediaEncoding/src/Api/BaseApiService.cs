/*
 * Sets up, in one constructor pass, the services an API handler needs from the server host: the
 * resolved encoding manager, a service root wrapping that host, an options accessor built on the
 * root, and a logger. GetService sends later lookups through the same root that Options uses.
 */
using System.Collections.Concurrent;
using Emby.Server.MediaEncoding.Encoder;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Base;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Persistence;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Tasks;

namespace Emby.Server.MediaEncoding.Api;

public class BaseApiService : MediaBrowser.Controller.Api.BaseApiService
{
    private readonly IServiceRoot serviceRoot;

    public BaseApiService(MediaBrowser.Controller.IServerApplicationHost serverApplicationHost)
    {
        EncodingManager = serverApplicationHost.Resolve<EncodingManager>();

        serviceRoot = new ServiceRoot(serverApplicationHost);

        Options = new OptionsAccessor(serviceRoot);

        ILogManager logManager = serverApplicationHost.Resolve<ILogManager>();

        // GetType() returns the runtime type, so each derived handler logs under its own class
        // name rather than under BaseApiService.
        Logger = logManager.GetLogger(GetType().Name);
    }

    public EncodingManager EncodingManager { get; }

    protected OptionsAccessor Options { get; }

    protected T GetService<T>()
        where T : class
    {
        return serviceRoot.GetService<T>();
    }
}
