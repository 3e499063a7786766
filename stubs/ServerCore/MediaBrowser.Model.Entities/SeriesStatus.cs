// Stand-in for the server core: the airing status of a series.
namespace MediaBrowser.Model.Entities
{
    public enum SeriesStatus
    {
        Continuing,
        Ended
    }
}
