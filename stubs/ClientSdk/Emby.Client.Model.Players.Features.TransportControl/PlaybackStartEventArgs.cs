// Stand-in for the client app: the start of playback.
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class PlaybackStartEventArgs : JsHostObjectEventArgs
    {
        public PlaybackStartEventArgs(PlaybackStartInfo startInfo)
        {
            StartInfo = startInfo;
        }

        public PlaybackStartInfo StartInfo { get; }
    }
}
