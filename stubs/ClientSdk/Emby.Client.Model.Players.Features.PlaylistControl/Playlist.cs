// Stand-in for the client app: the items of a play queue.
using System.Collections.Generic;
using Emby.ApiClient.Model;

namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public class Playlist : List<BaseItemDto>
    {
        public Playlist()
        {
        }

        public Playlist(IEnumerable<BaseItemDto> items) : base(items)
        {
        }
    }
}
