// Stand-in for the client app: what stopped playing, and what comes next.
using Emby.ApiClient.Model;
using Emby.Client.Model.Plugins.Enums;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class PlaybackStoppedInfo
    {
        public string Src { get; set; }

        public BaseItemDto Item { get; set; }

        public MediaSourceInfo MediaSource { get; set; }

        public bool DestroyPlayer { get; set; }

        public PlayerMediaTypes? NextMediaType { get; set; }
    }
}
