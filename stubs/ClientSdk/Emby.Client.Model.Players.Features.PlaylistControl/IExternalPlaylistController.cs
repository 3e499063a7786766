// Stand-in for the client app: the playlist of a player that keeps its own queue.
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS.Events;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Plugins.Enums;

namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public interface IExternalPlaylistController : IPlayerFeature
    {
        event AsyncEventHandler<JsHostObjectEventArgs> ItemStarted;

        event AsyncEventHandler<PlaybackStoppedEventArgs> ItemStopped;

        event AsyncEventHandler<PlaylistItemMoveEventArgs> PlaylistItemMove;

        event AsyncEventHandler<PlaylistItemRemoveEventArgs> PlaylistItemRemove;

        event AsyncEventHandler<PlaylistChangedEventArgs> PlaylistChanged;

        event AsyncEventHandler<JsHostObjectEventArgs> RepeatModeChange;

        event AsyncEventHandler<JsHostObjectEventArgs> ShuffleChange;

        event AsyncEventHandler<JsHostObjectEventArgs> Shutdown;

        BaseItemDto CurrentItem();

        object CurrentMediaSource();

        int GetCurrentPlaylistIndex();

        string GetCurrentPlaylistItemId();

        int GetCurrentPlaylistLength();

        Task<PlaylistResult> GetPlaylist(GetPlaylistOptions options);

        RepeatMode GetRepeatMode();

        bool GetShuffle();

        bool IsPlaying(PlayerMediaTypes? mediaType);

        void MovePlaylistItem(string playlistItemId, int newIndex);

        void NextTrack();

        void PlayAtIndex(int index);

        string PlayMethod();

        string PlaySessionId();

        void PreviousTrack();

        Task Queue(Playlist items);

        Task QueueNext(Playlist items);

        Task RemoveFromPlaylist(List<string> playlistItemIds);

        void SetCurrentPlaylistItem(string playlistItemId);

        void SetRepeatMode(RepeatMode mode);

        void SetShuffle(bool enable);
    }
}
