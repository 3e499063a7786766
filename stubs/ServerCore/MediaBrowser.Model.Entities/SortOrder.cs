// Stand-in for the server core: a sort direction.
namespace MediaBrowser.Model.Entities
{
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
