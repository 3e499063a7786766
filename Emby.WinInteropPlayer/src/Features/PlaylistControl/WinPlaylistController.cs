/*
 * Drives an audio queue on a Windows MediaPlaybackList and reports queue and item changes to the
 * client as events. Each BaseItemDto is wrapped in a MediaPlaybackItem whose MediaSource carries
 * the dto under the "BaseItem" custom property. Lookups by playlist item id, the current item and
 * playlist snapshots all read the dto back from there. Queue building resolves image URLs through
 * an IUrlProvider fetched lazily over JS interop. Connecting subscribes to CurrentItemChanged and
 * to the transport controller's Stopped event, and item changes update lastItem, which CurrentItem
 * falls back to and the stop handler reports and clears.
 */
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer;
using Emby.Client.BasePlayer.Model;
using Emby.Client.JsModules.Modules.EmbyApiclient;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS.Events;
using Emby.Client.Model.Interop.JS.JsModules;
using Emby.Client.Model.Players.Features.PlaylistControl;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.WinInteropPlayer.Features.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation.Collections;
using Windows.Media;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Storage.Streams;

namespace Emby.WinInteropPlayer.Features.PlaylistControl
{
    public class WinPlaylistController :
        WinPlayerFeatureBase,
        IExternalPlaylistController
    {
        public WinPlaylistController(Emby.Client.Model.Services.IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        /// <summary>
        /// Read through PlaybackState on every access rather than stored here, so each member sees
        /// whichever list the state holds at the time of the call.
        /// </summary>
        protected MediaPlaybackList MediaPlaybackList => PlaybackState.MediaPlaybackList;

        /// <summary>
        /// Filled on first use by EnsureModules and reused afterwards.
        /// </summary>
        private IUrlProvider urlProvider;
        /// <summary>
        /// Set on connect and cleared on disconnect, so the Stopped handler is detached from the
        /// same instance it was attached to.
        /// </summary>
        private ITransportController transportController;

        public event AsyncEventHandler<JsHostObjectEventArgs>? ItemStarted;
        public event AsyncEventHandler<PlaybackStoppedEventArgs> ItemStopped;
        public event AsyncEventHandler<PlaylistItemMoveEventArgs> PlaylistItemMove;
        public event AsyncEventHandler<PlaylistItemRemoveEventArgs> PlaylistItemRemove;
        public event AsyncEventHandler<PlaylistChangedEventArgs> PlaylistChanged;
        public event AsyncEventHandler<JsHostObjectEventArgs>? RepeatModeChange;
        public event AsyncEventHandler<JsHostObjectEventArgs>? ShuffleChange;
        public event AsyncEventHandler<JsHostObjectEventArgs>? Shutdown;

        /// <summary>
        /// The last item reported as current by CurrentItemChanged. CurrentItem uses it as a
        /// fallback, and the transport stop handler clears it after reporting it.
        /// </summary>
        private BaseItemDto? lastItem;

        /// <summary>
        /// Prefers the dto stored on the list's current playback item. When that yields nothing but
        /// the list holds exactly one entry and repeat is on, the last started item is returned
        /// instead, so a single repeating track still reports as current.
        /// </summary>
        public BaseItemDto? CurrentItem()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList?.CurrentItem != null)
                {
                    var item = TryGetMediaItemFromPlaybackItem(MediaPlaybackList.CurrentItem);
                    if (item != null)
                    {
                        return item;
                    }
                }
                if (MediaPlaybackList?.Items?.Count == 1
                    && GetRepeatMode() != RepeatMode.None)
                {
                    return this.lastItem;
                }
            }
            return null;
        }

        public object? CurrentMediaSource()
        {
            return this.CurrentMediaSourceCore();
        }

        /// <summary>
        /// The unsigned list index is cast to int. -1 is returned only when no player or list is
        /// available.
        /// </summary>
        public int GetCurrentPlaylistIndex()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    return (int)MediaPlaybackList.CurrentItemIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// Null when there is no current item or it carries no stored dto.
        /// </summary>
        public string? GetCurrentPlaylistItemId()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList?.CurrentItem != null)
                {
                    var item = TryGetMediaItemFromPlaybackItem(MediaPlaybackList?.CurrentItem);
                    if (item != null)
                    {
                        return item?.PlaylistItemId;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Counts every entry, including any that carries no dto.
        /// </summary>
        public int GetCurrentPlaylistLength()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    return MediaPlaybackList.Items.Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Pages through the list by clamping StartIndex into the valid index range and Limit to
        /// the entries remaining from there. Example: with 10 entries, StartIndex 12 and Limit 5,
        /// start becomes 9 and limit 1, so only the last entry is returned while the total still
        /// reports 10. An empty list gives start 0 and limit 0. Entries without a dto appear as
        /// null.
        /// </summary>
        public Task<PlaylistResult> GetPlaylist(GetPlaylistOptions? options)
        {
            options ??= new GetPlaylistOptions();

            Playlist playlist = new();
            int totalItemCount = 0;
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    var startIdex = Math.Clamp(
                        options.StartIndex ?? 0,
                        0,
                        Math.Max(0, MediaPlaybackList.Items.Count - 1));
                    var limit = Math.Clamp(
                        options.Limit ?? int.MaxValue,
                        0,
                        MediaPlaybackList.Items.Count - startIdex);

                    playlist = new(MediaPlaybackList.Items
                            .Skip(startIdex)
                            .Take(limit)
                            .Select(TryGetMediaItemFromPlaybackItem));

                    totalItemCount = MediaPlaybackList.Items.Count;
                }
            }
            return Task.FromResult(new PlaylistResult(playlist, totalItemCount));
        }

        /// <summary>
        /// The list stores only an on/off flag in AutoRepeatEnabled, so RepeatOne set through
        /// SetRepeatMode reads back as RepeatAll.
        /// </summary>
        public RepeatMode GetRepeatMode()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    if (MediaPlaybackList.AutoRepeatEnabled)
                    {
                        return RepeatMode.RepeatAll;
                    }
                }
            }
            return RepeatMode.None;
        }

        public bool GetShuffle()
        {
            if(TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    return MediaPlaybackList.ShuffleEnabled;
                }
            }
            return false;
        }

        /// <summary>
        /// A null media type counts as audio, and any other type reports false.
        /// </summary>
        public bool IsPlaying(Client.Model.Plugins.Enums.PlayerMediaTypes? mediaType)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (mediaType == null
                    || mediaType == Client.Model.Plugins.Enums.PlayerMediaTypes.Audio)
                {
                    return mediaPlayer.PlaybackSession.PlaybackState == MediaPlaybackState.Playing;
                }
            }
            return false;
        }

        /// <summary>
        /// A move is a remove followed by an insert, so newIndex is a position in the list after
        /// removal. Example: for entries a to e, moving b from 1 to 3 gives a, c, d, b, e. An
        /// unknown id, or an id already at newIndex, changes nothing and raises no event.
        /// </summary>
        public void MovePlaylistItem(string playlistItemId, int newIndex)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    int? oldIndex = this.FindPlaybackIndexId(playlistItemId);
                    if (oldIndex != null && oldIndex.Value != newIndex)
                    {
                        var item = MediaPlaybackList.Items[oldIndex.Value];
                        MediaPlaybackList.Items.RemoveAt(oldIndex.Value);
                        MediaPlaybackList.Items.Insert(newIndex, item);
                        // PlaylistChanged is raised before PlaylistItemMove. The move event is
                        // skipped for entries with no stored dto.
                        OnPlaylistChanged();

                        var mediaItem = this.TryGetMediaItemFromPlaybackItem(item);
                        if (mediaItem != null)
                        {
                            PlaylistItemMove?.Invoke(this, new PlaylistItemMoveEventArgs(
                                mediaItem.PlaylistItemId!,
                                newIndex));
                        }
                    }
                }
            }
        }

        public void NextTrack()
        {
            if(TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    MediaPlaybackList.MoveNext();
                }
            }
        }

        public void PlayAtIndex(int index)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    MediaPlaybackList.MoveTo((uint)index);
                }
            }
        }

        /// <summary>
        /// Reports DirectPlay regardless of the item.
        /// </summary>
        public string PlayMethod()
        {
            return ApiClient.Model.PlayMethod.DirectPlay.ToString();
        }

        /// <summary>
        /// Reads the PlaySessionId query parameter from the stream URL of the current item's first
        /// media source. Returns null when there is no current item, no stream URL or no such
        /// parameter.
        /// </summary>
        public string? PlaySessionId()
        {
            // Get the current media source..
            var source = this.CurrentMediaSourceCore();
            if(source?.StreamUrl != null)
            {
                Uri uri = new(source.StreamUrl);
                return System.Web.HttpUtility.ParseQueryString(uri.Query)["PlaySessionId"];
            }
            return null;
        }

        public void PreviousTrack()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    MediaPlaybackList.MovePrevious();
                }
            }
        }

        public Task Queue(Playlist items)
        {
            return this.QueueItems(items, false);
        }

        public Task QueueNext(Playlist items)
        {
            return this.QueueItems(items, true);
        }

        /// <summary>
        /// Each id is looked up again after earlier removals have shifted the indexes, so every
        /// removal hits the right entry. Unknown ids are skipped. Every removal raises its own
        /// PlaylistChanged and PlaylistItemRemove.
        /// </summary>
        public Task RemoveFromPlaylist(List<string> playlistItemIds)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    foreach (var id in playlistItemIds)
                    {
                        var itemIndex = FindPlaybackIndexId(id);
                        if (itemIndex != null)
                        {
                            this.RemovePlaylistItem(itemIndex.Value);
                        }
                    }
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Ids not found in the list are ignored.
        /// </summary>
        public void SetCurrentPlaylistItem(string playlistItemId)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    var itemIndex = FindPlaybackIndexId(playlistItemId);
                    if (itemIndex != null)
                    {
                        this.PlayAtIndex(itemIndex.Value);
                    }
                }
            }
        }

        /// <summary>
        /// RepeatModeChange is raised on every call while a list exists, even when the flag did not
        /// change. A value outside the switch leaves the flag as it was.
        /// </summary>
        public void SetRepeatMode(RepeatMode mode)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    switch (mode)
                    {
                        case RepeatMode.None:
                            MediaPlaybackList.AutoRepeatEnabled = false;
                            break;
                        case RepeatMode.RepeatOne:
                        case RepeatMode.RepeatAll:
                            MediaPlaybackList.AutoRepeatEnabled = true;
                            break;
                    }

                    RepeatModeChange?.Invoke(this, new JsHostObjectEventArgs());
                }
            }
        }
        public void SetShuffle(bool enable)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    MediaPlaybackList.ShuffleEnabled = enable;

                    ShuffleChange?.Invoke(this, new JsHostObjectEventArgs());
                }
            }
        }

        /// <summary>
        /// Builds a snapshot of all dtos on the calling thread, logging and skipping entries
        /// without one. It then raises PlaylistChanged on the thread pool without awaiting, so
        /// handlers do not hold up the caller. Returns early when nobody has subscribed, which
        /// avoids walking the list.
        /// </summary>
        internal void OnPlaylistChanged()
        {
            if (PlaylistChanged is null) return;
            List<BaseItemDto> queue = new();
            foreach (var item in MediaPlaybackList.Items)
            {
                var mediaItem = this.TryGetMediaItemFromPlaybackItem(item);
                if (mediaItem != null)
                {
                    queue.Add(mediaItem);
                }
                else
                {
                    this.DebugLog("OnPlaylistChanged: Failed to get MediaItem from PlaybackItem!");
                }
            }

            _ = Task.Run(() =>
            {
                var evArgs = new PlaylistChangedEventArgs(queue);
                PlaylistChanged?.Invoke(this, evArgs);
            });
        }
        /// <summary>
        /// Wraps a dto as a playable item. The URL comes from GetMediaUrl, and the dto is stored
        /// under "BaseItem" so every lookup in this class can recover it. Music display properties
        /// are filled for the system media controls. A URL that cannot be parsed is logged and
        /// yields null, which QueueItems skips. index and totalCount become a 1-based track number
        /// and a track count: index 2 with a total of 7 shows track 3 of 7.
        /// </summary>
        internal async Task<MediaPlaybackItem?> TryGetPlaybackItemFromMediaItem(BaseItemDto item, int index, int totalCount)
        {
            Uri uri;
            try
            {
                uri = new Uri(this.GetMediaUrl(item));
            }
            catch (Exception exc)
            {
                this.LogException(exc, string.Format(PlayerResources.Failed_to_create_Uri_for_media_Item__0_, item));
                return null;
            }

            var src = MediaSource.CreateFromUri(uri);
            src.CustomProperties["BaseItem"] = item;

            var playbackItem = new MediaPlaybackItem(src);

            // Populate the playback item display properties.
            MediaItemDisplayProperties displayProps = playbackItem.GetDisplayProperties();
            displayProps.Type = MediaPlaybackType.Music;
            displayProps.MusicProperties.Title = item.Name ?? string.Empty;
            displayProps.MusicProperties.AlbumTitle = item.Album ?? string.Empty;
            displayProps.MusicProperties.Artist = string.Join(", ", item.Artists ?? new List<string>());
            displayProps.MusicProperties.AlbumArtist = item.AlbumArtist ?? string.Empty;
            displayProps.MusicProperties.AlbumTrackCount = (uint)totalCount;
            displayProps.MusicProperties.TrackNumber = (uint)(index + 1);
            // The genres are cleared and then refilled from the dto, so only the dto's own genres
            // remain.
            displayProps.MusicProperties.Genres.Clear();
            if (item.Genres != null)
            {
                item.Genres.ForEach(displayProps.MusicProperties.Genres.Add);
            }

            // The thumbnail is optional; a null or empty URL leaves the item without one.
            var img = await this.GetItemImageUrl(item);
            if (!string.IsNullOrEmpty(img))
            {
                var thumbnail = RandomAccessStreamReference.CreateFromUri(new Uri(img));
                displayProps.Thumbnail = thumbnail;
            }

            // Changes to displayProps take effect only once they are applied back to the playback
            // item.
            playbackItem.ApplyDisplayProperties(displayProps);

            return playbackItem;
        }

        /// <summary>
        /// The base connect runs first. The transport controller is looked up on each connect and
        /// may be absent, in which case its stop events are not relayed.
        /// </summary>
        protected override void OnConnect(MediaPlayer player)
        {
            base.OnConnect(player);
            MediaPlaybackList.CurrentItemChanged += this.MediaPlaybackList_CurrentItemChanged;
            transportController = this.FeatureProvider.GetFeatureImplementation<ITransportController>();
            if (transportController != null)
            {
                transportController.Stopped += TransportController_Stopped;
            }
        }

        protected override void OnDisconnect(MediaPlayer player)
        {
            base.OnDisconnect(player);
            MediaPlaybackList.CurrentItemChanged -= this.MediaPlaybackList_CurrentItemChanged;
            if (transportController != null)
            {
                transportController.Stopped -= TransportController_Stopped;
                transportController = null;
            }
        }

        /// <summary>
        /// Requests images 200 pixels high. For episodes the series image is tried first, falling
        /// back to the item's own image when the series lookup returns null, an empty string or the
        /// text "undefined". An "undefined" result from the item lookup is turned into null.
        /// </summary>
        async Task<string?> GetItemImageUrl(BaseItemDto item)
        {
            await this.EnsureModules().ConfigureAwait(false);

            Client.BasePlayer.Model.ImageOptions imgOptions = new()
            {
                Height = 200,
            };

            string? imgUrl;
            if (item.Type == "Episode")
            {
                imgUrl = await urlProvider
                    .GetSeriesImageUrl<string>(item, imgOptions)
                    .ConfigureAwait(false);
                if (imgUrl?.Length > 0 && imgUrl != "undefined")
                    return imgUrl;
            }

            imgUrl = await urlProvider
                .GetImageUrl<string>(item, imgOptions)
                .ConfigureAwait(false);
            if (imgUrl == "undefined")
                imgUrl = null;

            return imgUrl;
        }

        /// <summary>
        /// Resolves the URL provider through JS interop once, after which the ??= skips the call.
        /// Failures are logged and rethrown, so the image lookup and the item creation that await
        /// it fail as well.
        /// </summary>
        async Task EnsureModules()
        {
            try
            {
                urlProvider ??= await GetService<IJsInteropProvider>()
                    .Require<IUrlProvider>()
                    .ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                LogException(exc);
                throw;
            }
        }

        /// <summary>
        /// Treats the current item's first media source as the one playing. Returns null when there
        /// is no current item.
        /// </summary>
        private MediaSourceInfo? CurrentMediaSourceCore()
        {
            var item = this.CurrentItem();
            if (item != null)
            {
                return item.MediaSources[0];
            }
            return null;
        }

        /// <summary>
        /// Finds the index by looking up the matching playback item in the list. Returns null when
        /// no entry carries the id or no list is available.
        /// </summary>
        private int? FindPlaybackIndexId(string playlistItemId)
        {
            var item = FindPlaybackItemById(playlistItemId);
            if (item != null)
            {
                return MediaPlaybackList.Items.IndexOf(item);
            }
            return null;
        }

        private MediaPlaybackItem? FindPlaybackItemById(string playlistItemId)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    return MediaPlaybackList.Items.FirstOrDefault((e) => this.TryGetPlaylistItemId(e) == playlistItemId);
                }
            }
            return null;
        }

        /// <summary>
        /// StreamUrl is preferred over Path. A media-fragment suffix containing "#t=" is cut off at
        /// the first '#', so "x.mp3#t=30" becomes "x.mp3".
        /// </summary>
        private string GetMediaUrl(BaseItemDto item)
        {
            var mediaSource = item.MediaSources[0];
            var url = mediaSource.StreamUrl ?? mediaSource.Path;
            if (url?.IndexOf("#t=") != -1)
            {
                url = url?.Split('#')[0];
            }
            return url!;
        }

        /// <summary>
        /// For the item being left, the handler resets its source and raises ItemStopped with
        /// DestroyPlayer false and audio as the next media type, since playback continues within
        /// the list. A null new item ends the handler without raising ItemStarted. Otherwise
        /// lastItem is updated, and ItemStarted is raised even when the dto lookup fails.
        /// Exceptions are logged rather than thrown back into the list's event.
        /// </summary>
        private void MediaPlaybackList_CurrentItemChanged(MediaPlaybackList sender, CurrentMediaPlaybackItemChangedEventArgs args)
        {
            try
            {
                if (args.OldItem != null)
                {
                    var oldItem = TryGetMediaItemFromPlaybackItem(args.OldItem);
                    if (oldItem != null)
                    {
                        args.OldItem.Source.Reset();

                        var mediaItem = TryGetMediaItemFromPlaybackItem(args.OldItem);
                        if (mediaItem != null)
                        {
                            var eventData = new PlaybackStoppedInfo
                            {
                                Item = mediaItem,
                                MediaSource = mediaItem.MediaSources.FirstOrDefault(),
                                DestroyPlayer = false,
                                NextMediaType = Client.Model.Plugins.Enums.PlayerMediaTypes.Audio
                            };

                            ItemStopped?.Invoke(this, new PlaybackStoppedEventArgs(eventData));
                        }
                    }
                }

                if (args.NewItem == null)
                {
                    this.DebugLog(nameof(MediaPlaybackList_CurrentItemChanged) + " NewItem is null");
                    return;
                }

                var newItem = TryGetMediaItemFromPlaybackItem(args.NewItem);
                if (newItem != null)
                {
                    this.lastItem = newItem;
                }
                else
                {
                    this.LogError("MediaPlaybackList_CurrentItemChanged: Failed to get BaseItemDto from PlaybackItem!");
                }

                ItemStarted?.Invoke(this, JsHostObjectEventArgs.Empty);
            }
            catch (Exception exc)
            {
                LogException(exc);
            }
        }

        /// <summary>
        /// Reports lastItem with DestroyPlayer true and no next media type, then clears it. A
        /// second stop therefore reports nothing, and CurrentItem no longer falls back to that
        /// item.
        /// </summary>
        private Task TransportController_Stopped(object sender, PlaybackStoppedEventArgs e)
        {
            if(this.lastItem is not null)
            {
                var eventData = new PlaybackStoppedInfo
                {
                    Item = lastItem,
                    MediaSource = lastItem.MediaSources.FirstOrDefault(),
                    DestroyPlayer = true,
                    NextMediaType = null
                };

                ItemStopped?.Invoke(this, new PlaybackStoppedEventArgs(eventData));
                this.lastItem = null;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Every item first gets a unique playlist item id so it can be found again by id. With
        /// next set, items are inserted one after another right after the current item, keeping
        /// their order. Otherwise, or once that position is past the end, they are appended.
        /// Example: with 5 entries and current index 1, queueing two items next inserts them at 2
        /// and 3. Items whose URL fails are dropped, and one PlaylistChanged follows all the
        /// additions.
        /// </summary>
        private async Task QueueItems(Playlist items, bool next)
        {
            var insertIndex = (int)MediaPlaybackList.CurrentItemIndex + 1;

            // Add unique playlist ids to our Playlist object so the playback items can be tracked.
            items.ForEach(PlaylistHelper.AddUniquePlaylistId);

            foreach (var item in items)
            {
                // ConfigureAwait(true) resumes on the caller's context after each await, so the
                // list edits stay on that context.
                var node = await TryGetPlaybackItemFromMediaItem(
                    item, insertIndex, MediaPlaybackList.Items.Count + items.Count)
                    .ConfigureAwait(true);
                if (node != null)
                {
                    if (next && insertIndex < MediaPlaybackList.Items.Count)
                    {
                        MediaPlaybackList.Items.Insert(insertIndex++, node);
                    }
                    else
                    {
                        MediaPlaybackList.Items.Add(node);
                    }
                }
            }
            OnPlaylistChanged();
        }

        /// <summary>
        /// PlaylistChanged is raised before PlaylistItemRemove, and the remove event carries only
        /// this entry's id.
        /// </summary>
        private void RemovePlaylistItem(int index)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (MediaPlaybackList != null)
                {
                    var item = MediaPlaybackList.Items[index];
                    MediaPlaybackList.Items.RemoveAt(index);
                    OnPlaylistChanged();

                    var mediaItem = this.TryGetMediaItemFromPlaybackItem(item);
                    if (mediaItem != null)
                    {
                        PlaylistItemRemove?.Invoke(this, new PlaylistItemRemoveEventArgs(new List<string>
                        {
                            mediaItem.PlaylistItemId! 
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the source has no "BaseItem" entry or that entry is not a BaseItemDto.
        /// </summary>
        private BaseItemDto? TryGetMediaItemFromPlaybackItem(MediaPlaybackItem item)
        {
            var customProps = item.Source.CustomProperties;
            if (!customProps.ContainsKey("BaseItem"))
            {
                return null;
            }

            return customProps["BaseItem"] as BaseItemDto;
        }

        /// <summary>
        /// Same lookup as above, narrowed to the playlist item id that FindPlaybackItemById matches
        /// on.
        /// </summary>
        private string? TryGetPlaylistItemId(MediaPlaybackItem item)
        {
            var customProps = item.Source.CustomProperties;
            if (!customProps.ContainsKey("BaseItem"))
            {
                return null;
            }

            return (customProps["BaseItem"] as BaseItemDto)?.PlaylistItemId;
        }
    }
}
