// Stand-in for the client app: the paused, seekable and repeat state of the web player.
using Emby.ApiClient.Model;

namespace Emby.Client.BasePlayer.Model
{
    public class PlayState
    {
        public bool? IsPaused { get; set; }

        public bool? CanSeek { get; set; }

        public RepeatMode RepeatMode { get; set; }
    }
}
