/*
 * Starts audio playback of a list of media items through one Windows `MediaPlaybackList` that is
 * reused across calls. `Play` normalises the start options and tags each item with a unique
 * playlist ID. It creates a `MediaPlayer` if none exists, then rebuilds the list from playback
 * items supplied by the playlist controller. It picks the starting item (the first shuffled entry
 * when shuffling), assigns the list as the player source and raises `Started`. When the base class
 * reports that media has opened, `OnMediaOpened` reapplies the stored audio and subtitle stream
 * indices and performs the one-shot seek to the requested start position.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Players;
using Emby.Client.Model.Common;
using Emby.Client.Model.Players.Features.StreamControl;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Players.Features.VolumeControl;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Features.PlaylistControl;
using Emby.WinInteropPlayer.Players;

using Windows.Media.Playback;

using static Emby.WinInteropPlayer.Common.Extensions;

namespace Emby.WinInteropPlayer.Features.TransportControl;

public class WinTransportControllerAudio : WinTransportControllerBase {
    private readonly WinAudioPlayer playerBase;

    public WinTransportControllerAudio(
            IServiceRoot serviceRoot,
            AudioVideoPlayerBase playerBase,
            bool isXbox) : base(serviceRoot, playerBase, isXbox) {

        // The cast throws `InvalidCastException` if the base player is any other type, so this
        // controller can only be built for a `WinAudioPlayer`.
        this.playerBase = (WinAudioPlayer)playerBase;

        // The list is created once here and `Play` only clears and refills its items, so the same
        // instance stays the player source across calls. One played item is kept open and up to
        // two seconds of the next item are prefetched.
        this.MediaPlaybackList = new MediaPlaybackList {
            AutoRepeatEnabled = false,
            ShuffleEnabled = false,
            MaxPrefetchTime = 2.seconds(),
            MaxPlayedItemsToKeepOpen = 1,
        };
    }

    public override async Task Play(StartPlaybackOptions options) {
        // Awaiting a short delay yields first, so the caller gets a pending task back before any
        // of the list rebuilding runs.
        await Task.Delay(1);

        // Clamps an out-of-range start index to the last item: with 3 items and StartIndex 5 it
        // becomes 2. With no items it becomes -1, which matches no index below, so no starting
        // item is set.
        if (options.StartIndex >= options.Items.Count) {
            options.StartIndex = options.Items.Count - 1;
        }

        // A zero player position is treated as unset and falls back to `StartPositionTicks`. For
        // example, 300,000,000 ticks (30 s) is copied over and later used by `OnMediaOpened`.
        if (options.PlayerStartPositionTicks == 0) {
            options.PlayerStartPositionTicks = options.StartPositionTicks;
        }

        options.Items.ForEach(PlaylistHelper.AddUniquePlaylistId);

        InitializePlayer();

        // Shuffle is turned off while the list is refilled so items go in source order. The
        // requested shuffle mode is applied only after every item is added.
        this.MediaPlaybackList.Items.Clear();
        this.MediaPlaybackList.ShuffleEnabled = false;

        this.PlaybackOptions = options;

        var playlistController = FeatureProvider.GetAllFeatureOfType<WinPlaylistController>().FirstOrDefault();
        int index = 0;

        // Items go through the playlist controller with their position and the total count. A null
        // result skips the item.
        foreach (var item in options.Items) {
            var pbItem = await playlistController.TryGetPlaybackItemFromMediaItem(item, index, options.Items.Count);

            if (pbItem != null) {
                this.MediaPlaybackList.Items.Add(pbItem);

                if (index == options.StartIndex) {
                    this.MediaPlaybackList.StartingItem = pbItem;
                }

                // `index` advances only when a playback item was added, so skipped items shift
                // later ones down: with A, B, C and B skipped, C is compared against StartIndex 1.
                index++;
            }
        }

        this.MediaPlaybackList.ShuffleEnabled = options.Shuffle;

        // With shuffle on, the first entry of the shuffled order replaces the starting item chosen
        // by `StartIndex`.
        if (options.Shuffle && this.MediaPlaybackList.ShuffledItems.Count > 0) {
            this.MediaPlaybackList.StartingItem = this.MediaPlaybackList.ShuffledItems.First();
        }

        if (TryGetPlayer(out var player)) {
            player.AutoPlay = true;
            // Setting Source after StartingItem and shuffle are settled makes playback open at the
            // chosen item.
            // The start position is applied in OnMediaOpened: right after Source is set the
            // session is still opening and cannot seek.
            player.Source = this.MediaPlaybackList;
        }

        // The `Started` event reports `options.Item` when given, otherwise the first source item,
        // which need not be the starting item chosen above.
        var playingItem = options.Item ?? options.Items.FirstOrDefault();

        // Secondary playback fills the list and starts the player but raises no `Started` event.
        if (!options.IsSecondaryPlayback) {
            RaiseStarted(new PlaybackStartInfo {
                Item = playingItem,
            });
        }

        // The playlist controller is notified only after the list is rebuilt and assigned as the
        // source.
        playlistController.OnPlaylistChanged();
    }

    protected override void OnMediaOpened(MediaPlayer player) {
        // Stream indices are whatever this controller last stored; after construction or `Stop`
        // both are -1.
        var streamController = FeatureProvider.GetFeatureImplementation<IStreamController>();
        streamController.SetAudioStreamIndex(this.CurrentAudioStreamIndex);
        streamController.SetSubtitleStreamIndex(this.CurrentSubtitleStreamIndex);

        // The start position applies to the first item opened only, so it is cleared once used.
        if (this.PlaybackOptions?.PlayerStartPositionTicks > 0) {
            // Ticks are converted to milliseconds for `Seek`: 300,000,000 ticks become 30,000 ms.
            // `Seek` does nothing if the session cannot seek, but the position is still cleared.
            Seek((long)TimeSpan.FromTicks(this.PlaybackOptions.PlayerStartPositionTicks).TotalMilliseconds);
            this.PlaybackOptions.PlayerStartPositionTicks = 0;
        }
    }

    private void SetPosition(int valueMs) {
        if (TryGetPlayer(out var player)) {
            player.PlaybackSession.Position = new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: valueMs);
        }
    }


    /// <summary>
    /// Creates a player only when none is attached. Its starting volume is taken from the volume
    /// controller, which returns its cached level while no player exists.
    /// </summary>
    private void InitializePlayer() {
        if (!TryGetPlayer(out _)) {
            var player = new MediaPlayer();

            player.AudioCategory = MediaPlayerAudioCategory.Media;

            var volume = FeatureProvider.GetFeatureImplementation<IVolumeController>();
            player.Volume = volume.GetVolume().ToDoubleFraction();

            this.playerBase.SetMediaPlayer(player);
        }
    }

}
