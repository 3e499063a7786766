/*
 * Reads and sets volume and mute on the current `MediaPlayer` and raises `VolumeChange` when
 * either changes. Player values are used only while a player is attached and its session state is
 * not None. Otherwise the getters return cached values, which start at 100 and unmuted, and the
 * setters and step methods do nothing. `SyncVolume` refreshes the cache on connect, on disconnect
 * and on every volume or mute change event. The cache fields are volatile so reads on other
 * threads see the latest write.
 */
using Emby.Client.Model.Common;
using Emby.Client.Model.Players.Features.VolumeControl;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Common;

using System.Diagnostics.CodeAnalysis;

using Windows.Media.Playback;

namespace Emby.WinInteropPlayer.Features.VolumeControl;

public class WinVolumeController : WinInteropPlayer.Features.Common.WinPlayerFeatureBase, IVolumeController {
    private volatile bool cachedIsMuted;
    /// <summary>
    /// While no player is attached, `GetVolume` returns this value, and the audio transport
    /// controller uses it to set a new player's starting volume.
    /// </summary>
    private volatile int cachedVolume = 100;

    public WinVolumeController(IServiceRoot serviceRoot) : base(serviceRoot) {}

    public event AsyncEventHandler<VolumeChangeEventArgs>? VolumeChange;

    public int GetVolume() {
        if (TryGetPlayer(out var player) && player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            return player.Volume.ToIntPercent();
        }
        return this.cachedVolume;
    }

    public bool IsMuted() {
        if (TryGetPlayer(out var player) && player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            return player.IsMuted;
        }
        return this.cachedIsMuted;
    }

    public void SetMute(bool mute) {
        if (TryGetPlayer(out var player) && player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            // The cache is not written here; it follows through the `IsMutedChanged` handler, as
            // `SetVolume` does through `VolumeChanged`.
            player.IsMuted = mute;
        }
    }

    public void SetVolume(int vol) {
        if (TryGetPlayer(out var player) && player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            player.Volume = vol.ToDoubleFraction();
        }
    }

    public void VolumeDown() {
        if (TryGetPlayer(out var player) && player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            // Steps work in whole percent: a player volume of 0.5 reads as 50 and is set to 45.
            this.SetVolume(player.Volume.ToIntPercent() - 5);
        }
    }

    public void VolumeUp() {
        if (TryGetPlayer(out var player) && player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            this.SetVolume(player.Volume.ToIntPercent() + 5);
        }
    }

    protected override void OnConnect(MediaPlayer player) {
        this.SyncVolume(player);
        player.VolumeChanged += this.MediaPlayer_VolumeChanged;
        player.IsMutedChanged += this.MediaPlayer_VolumeChanged;
    }

    protected override void OnDisconnect(MediaPlayer player) {
        this.SyncVolume(player);
        player.VolumeChanged -= this.MediaPlayer_VolumeChanged;
        player.IsMutedChanged -= this.MediaPlayer_VolumeChanged;
    }

    private void MediaPlayer_VolumeChanged(MediaPlayer sender, object args) {
        this.SyncVolume(sender);
    }

    private void SyncVolume(MediaPlayer player) {
        // No cache update or event happens while the session state is None, so values read then
        // are not reported.
        if (player.PlaybackSession.PlaybackState != MediaPlaybackState.None) {
            if (player.Volume.ToIntPercent() != this.cachedVolume || player.IsMuted != this.cachedIsMuted) {
                this.cachedVolume = player.Volume.ToIntPercent();
                this.cachedIsMuted = player.IsMuted;
                VolumeChange?.Invoke(this, new VolumeChangeEventArgs(this.cachedVolume, this.cachedIsMuted));
            }
        }
    }
}
