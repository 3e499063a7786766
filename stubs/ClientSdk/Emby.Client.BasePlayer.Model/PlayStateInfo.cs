// Stand-in for the client app: the web player's state as its script reports it.
using Emby.ApiClient.Model;

namespace Emby.Client.BasePlayer.Model
{
    public class PlayStateInfo
    {
        public BaseItemDto NowPlayingItem { get; set; }

        public PlayState PlayState { get; set; }

        public int PlaylistLength { get; set; }

        public int PlaylistIndex { get; set; }

        public string NextMediaType { get; set; }
    }
}
