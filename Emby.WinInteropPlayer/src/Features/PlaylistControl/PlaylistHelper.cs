/*
 * Gives an item with a null or empty PlaylistItemId a new id numbered from a static counter.
 */
using Emby.ApiClient.Model;

namespace Emby.WinInteropPlayer.Features.PlaylistControl
{
    static class PlaylistHelper
    {
        private static int uniquePlaylistNumberCounter = 0;
        public static void AddUniquePlaylistId(BaseItemDto item)
        {
            if (string.IsNullOrEmpty(item.PlaylistItemId))
            {
                // The first call yields playlistItem0, the next playlistItem1, and so on.
                item.PlaylistItemId = string.Format("playlistItem{0:D}", uniquePlaylistNumberCounter++);
            }
        }
    }
}
