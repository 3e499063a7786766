// Stand-in for the server core: the lookup of a movie.
namespace MediaBrowser.Controller.Providers
{
    public class MovieInfo : ItemLookupInfo
    {
    }
}
