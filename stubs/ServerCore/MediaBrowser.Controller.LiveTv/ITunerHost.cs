// Stand-in for the server core: a kind of tuner device.
namespace MediaBrowser.Controller.LiveTv
{
    public interface ITunerHost
    {
        string Name { get; }

        string Type { get; }

        bool IsSupported { get; }
    }
}
