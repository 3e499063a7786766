// Stand-in for the client app: a player's playback rate.
using Emby.Client.Model.Common;

namespace Emby.Client.Model.Players.Features.PlaybackRateControl
{
    public interface IPlaybackRateController : IPlayerFeature
    {
        event AsyncEventHandler<PlaybackRateChangeEventArgs> PlaybackRateChange;

        double GetPlaybackRate();

        void SetPlaybackRate(double playbackRate);
    }
}
