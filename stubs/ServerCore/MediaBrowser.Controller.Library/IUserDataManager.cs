// Stand-in for the server core: the per-user data of items (played, favourite...).
using System;

namespace MediaBrowser.Controller.Library
{
    public interface IUserDataManager
    {
        event EventHandler<UserDataSaveEventArgs> UserDataSaved;
    }
}
