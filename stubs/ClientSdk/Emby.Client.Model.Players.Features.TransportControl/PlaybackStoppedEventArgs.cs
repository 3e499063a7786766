// Stand-in for the client app: the end of playback.
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class PlaybackStoppedEventArgs : JsHostObjectEventArgs
    {
        public PlaybackStoppedEventArgs(PlaybackStoppedInfo stopInfo)
        {
            StopInfo = stopInfo;
        }

        public PlaybackStoppedInfo StopInfo { get; }
    }
}
