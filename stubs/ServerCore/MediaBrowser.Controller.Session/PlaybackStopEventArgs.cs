// Stand-in for the server core: a playback stop event.
namespace MediaBrowser.Controller.Session
{
    public class PlaybackStopEventArgs : PlaybackProgressEventArgs
    {
        public string NextMediaType { get; set; }
        public bool PlayedToCompletion { get; set; }
    }
}
