// Stand-in for the server core: hands a part the log manager and the services of the application host.
using MediaBrowser.Common;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace MediaBrowser.Controller.Base
{
    public class ServiceRoot : IServiceRoot
    {
        private readonly ILogManager logManager;
        private readonly IApplicationHost appHost;

        public ServiceRoot(ILogManager logManager, IServerApplicationHost appHost)
        {
            this.logManager = logManager;
            this.appHost = appHost;
        }

        /// <summary>Hands on every service to the host, the log manager too.</summary>
        public ServiceRoot(IApplicationHost appHost)
        {
            this.appHost = appHost;
        }

        public T GetService<T>() => logManager is T own ? own : appHost.Resolve<T>();
    }
}
