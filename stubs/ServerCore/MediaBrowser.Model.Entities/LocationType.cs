// Stand-in for the server core: where an item lives.
namespace MediaBrowser.Model.Entities
{
    public enum LocationType
    {
        FileSystem,
        Virtual
    }
}
