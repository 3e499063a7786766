// Stand-in for the server core: a scheduled series recording as the API sends it.
namespace MediaBrowser.Model.LiveTv
{
    public class SeriesTimerInfoDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
