// Stand-in for the server core: a movie.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Entities.Movies
{
    public class Movie : BaseItem
    {
    }
}
