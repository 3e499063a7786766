// Stand-in for the server core: the optional fields of an item DTO.
namespace MediaBrowser.Model.Querying
{
    public enum ItemFields
    {
        DateCreated,
        Genres,
        MediaStreams,
        Overview,
        ParentId,
        Path,
        ProviderIds,
        SeriesPresentationUniqueKey,
        SortName,
        Studios,
        Tags
    }
}
