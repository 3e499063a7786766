// Stand-in for the client app: queue entries removed.
using System.Collections.Generic;
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public class PlaylistItemRemoveEventArgs : JsHostObjectEventArgs
    {
        public PlaylistItemRemoveEventArgs(List<string> playlistItemIds)
        {
            PlaylistItemIds = playlistItemIds;
        }

        public List<string> PlaylistItemIds { get; }
    }
}
