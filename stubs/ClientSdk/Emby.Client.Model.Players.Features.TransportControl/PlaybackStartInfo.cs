// Stand-in for the client app: what started playing.
using Emby.ApiClient.Model;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class PlaybackStartInfo
    {
        public BaseItemDto Item { get; set; }
    }
}
