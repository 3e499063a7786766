// Stand-in for the server core: a recording that started or ended.
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.LiveTv;

namespace MediaBrowser.Controller.LiveTv
{
    public class ActiveRecordingInfo
    {
        public string Path { get; set; }
        public TimerInfo Timer { get; set; }
        public BaseItem Program { get; set; }
        public RecordingStatus RecordingStatus { get; set; }
    }
}
