// Stand-in for the server core: the metadata sources whose ids items carry.
namespace MediaBrowser.Model.Entities
{
    public enum MetadataProviders
    {
        Imdb,
        Tmdb,
        Tvdb,
        Zap2It
    }
}
