// Stand-in for the server core: the user data manager. Nothing saves user data through this stand-in, so its event
// is never raised.
using System;
using MediaBrowser.Controller.Library;

namespace MediaBrowser.ServerCore
{
    public class UserDataManager : IUserDataManager
    {
        public event EventHandler<UserDataSaveEventArgs> UserDataSaved;
    }
}
