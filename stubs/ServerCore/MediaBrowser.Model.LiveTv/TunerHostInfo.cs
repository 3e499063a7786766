// Stand-in for the server core: a configured or discovered tuner device.
namespace MediaBrowser.Model.LiveTv
{
    public class TunerHostInfo
    {
        public string Id { get; set; }

        public string DeviceId { get; set; }

        public string Type { get; set; }
    }
}
