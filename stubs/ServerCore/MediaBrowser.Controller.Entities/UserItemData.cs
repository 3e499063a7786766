// Stand-in for the server core: a user's data of an item.
namespace MediaBrowser.Controller.Entities
{
    public class UserItemData
    {
        public bool Played { get; set; }
        public bool IsFavorite { get; set; }
    }
}
