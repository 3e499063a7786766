// Stand-in for the server core: a series recording scheduled or cancelled.
namespace MediaBrowser.Controller.LiveTv
{
    public class SeriesTimerEventInfo
    {
        public SeriesTimerInfo SeriesTimer { get; set; }
    }
}
