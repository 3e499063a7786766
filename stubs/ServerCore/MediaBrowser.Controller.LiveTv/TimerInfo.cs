// Stand-in for the server core: a scheduled recording.
namespace MediaBrowser.Controller.LiveTv
{
    public class TimerInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
