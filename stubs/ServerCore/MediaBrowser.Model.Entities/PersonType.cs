// Stand-in for the server core: the part a person has in an item.
namespace MediaBrowser.Model.Entities
{
    public enum PersonType
    {
        Actor,
        Director,
        Writer,
        Producer,
        GuestStar
    }
}
