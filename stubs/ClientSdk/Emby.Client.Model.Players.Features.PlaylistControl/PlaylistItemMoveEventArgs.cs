// Stand-in for the client app: a queue entry moved to a new index.
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public class PlaylistItemMoveEventArgs : JsHostObjectEventArgs
    {
        public PlaylistItemMoveEventArgs(string playlistItemId, int newIndex)
        {
            PlaylistItemId = playlistItemId;
            NewIndex = newIndex;
        }

        public string PlaylistItemId { get; }

        public int NewIndex { get; }
    }
}
