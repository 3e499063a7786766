// Stand-in for the server core: a save of a user's data of an item.
using System;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Library
{
    public class UserDataSaveEventArgs : EventArgs
    {
        public User User { get; set; }
        public BaseItem Item { get; set; }
        public UserItemData UserData { get; set; }
        public UserDataSaveReason SaveReason { get; set; }
    }
}
