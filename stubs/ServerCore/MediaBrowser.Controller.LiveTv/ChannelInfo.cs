// Stand-in for the server core: a channel as a tuner host lists it.
namespace MediaBrowser.Controller.LiveTv
{
    public class ChannelInfo
    {
        public string Id { get; set; }

        public string TunerHostId { get; set; }
    }
}
