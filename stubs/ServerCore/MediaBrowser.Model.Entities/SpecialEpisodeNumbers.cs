// Stand-in for the server core: the placement of a special in the newer form; providers hand it over empty.
namespace MediaBrowser.Model.Entities
{
    public class SpecialEpisodeNumbers
    {
    }
}
