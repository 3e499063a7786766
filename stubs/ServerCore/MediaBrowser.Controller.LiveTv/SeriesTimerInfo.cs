// Stand-in for the server core: a scheduled series recording.
namespace MediaBrowser.Controller.LiveTv
{
    public class SeriesTimerInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
