// Stand-in for the client app: a change of a player's playback rate.
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.PlaybackRateControl
{
    public class PlaybackRateChangeEventArgs : JsHostObjectEventArgs
    {
        public PlaybackRateChangeEventArgs(double playbackRate)
        {
            PlaybackRate = playbackRate;
        }

        public double PlaybackRate { get; }
    }
}
