// Stand-in for the server core: the user data manager. A user's data of an item is kept in the item's UserData, under
// the user's id and saved with the library; each save raises UserDataSaved with its reason.
using System;
using System.Collections.Generic;
using System.Linq;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.ServerCore
{
    public class UserDataManager : IUserDataManager
    {
        private readonly object _lock = new object();
        private readonly ILibraryManager _libraryManager;

        public UserDataManager(ILibraryManager libraryManager)
        {
            _libraryManager = libraryManager;
        }

        public event EventHandler<UserDataSaveEventArgs> UserDataSaved;

        /// <summary>Changes the user's data of the item (new, empty data when it has none), keeps it in the item and raises UserDataSaved.</summary>
        public UserItemData SaveUserData(User user, BaseItem item, Action<UserItemData> change, UserDataSaveReason reason)
        {
            UserItemData data;
            lock (_lock)
            {
                var userData = item.UserData ?? new Dictionary<string, UserItemData>();
                var key = userData.Keys.FirstOrDefault(k => Guid.TryParse(k, out var id) && id == user.Id) ?? user.Id.ToString();
                data = userData.TryGetValue(key, out var existing) ? existing : new UserItemData();
                change(data);
                userData[key] = data;
                item.UserData = userData;
            }

            _libraryManager.UpdateItem(item);

            UserDataSaved?.Invoke(this, new UserDataSaveEventArgs { User = user, Item = item, UserData = data, SaveReason = reason });
            return data;
        }
    }
}
