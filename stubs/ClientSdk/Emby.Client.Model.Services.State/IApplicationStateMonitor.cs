// Stand-in for the client app: the service that tells of the app's state changes.
using System;

namespace Emby.Client.Model.Services.State
{
    public interface IApplicationStateMonitor
    {
        event EventHandler<ApplicationStateEventArgs> StateChanged;
    }
}
