// Stand-in for the server core: an item that was added to or changed in the library.
using System;
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Library
{
    public class ItemChangeEventArgs : EventArgs
    {
        public BaseItem Item { get; set; }
    }
}
