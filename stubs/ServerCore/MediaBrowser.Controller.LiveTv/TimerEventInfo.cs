// Stand-in for the server core: a recording scheduled or cancelled, with its program.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.LiveTv
{
    public class TimerEventInfo
    {
        public TimerInfo Timer { get; set; }
        public BaseItem Program { get; set; }
    }
}
