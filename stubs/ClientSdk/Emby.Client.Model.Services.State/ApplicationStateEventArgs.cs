// Stand-in for the client app: a change of the app's state.
using System;

namespace Emby.Client.Model.Services.State
{
    public class ApplicationStateEventArgs : EventArgs
    {
        public ApplicationStateEventArgs(ApplicationStates newState)
        {
            NewState = newState;
        }

        public ApplicationStates NewState { get; }
    }
}
