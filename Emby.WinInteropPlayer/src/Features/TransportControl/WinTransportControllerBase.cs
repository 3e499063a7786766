/*
 * Wraps a Windows `MediaPlayer` for transport control: position, duration, buffered and seekable
 * ranges, pause, seek and stop. It raises `Pause`, `Unpause`, `Started`, `Stopped` and
 * `TimeUpdate` events. `OnConnect` hooks the session and player events, and `OnDisconnect` unhooks
 * them. Every position or duration change goes through `SyncTiming`, which caches both values and
 * sends at most one `TimeUpdate` per second. That one-second throttle shares `lastTimeEvent` with
 * the start and stop events. When playback stops, the cached position is kept as
 * `lastStopPosition` so `CurrentTime` can report it briefly. If enabled, the system media
 * transport controls mirror the session's playback state. Subclasses provide `Play` and
 * `OnMediaOpened`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Players;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS.Events;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Features.Common;

using FFmpegInteropX;

using Windows.Media;
using Windows.Media.Playback;

using static Emby.WinInteropPlayer.Common.Extensions;

namespace Emby.WinInteropPlayer.Features.TransportControl;

public abstract class WinTransportControllerBase : WinPlayerFeatureBase, ITransportController, IBasicTransportController, IWinPlaybackState {
    private readonly AudioVideoPlayerBase playerBase;

    /// <summary>
    /// Time of the last `Started`, `Stopped` or `TimeUpdate` event. It starts at `MinValue`, so the
    /// first timing change always passes the one-second throttle.
    /// </summary>
    private DateTime lastTimeEvent = DateTime.MinValue;
    /// <summary>
    /// `cachedDuration` and `cachedPosition` hold the last values seen by `SyncTiming`; `Stop` and
    /// `MediaEnded` copy `cachedPosition` into `lastStopPosition`.
    /// </summary>
    private TimeSpan cachedDuration;
    private TimeSpan cachedPosition;
    private TimeSpan lastStopPosition;

    /// <summary>
    /// Null unless the constructor flag is set, so every use is null-checked.
    /// </summary>
    private readonly SystemMediaTransportControls smtc;

    protected WinTransportControllerBase(IServiceRoot serviceRoot, AudioVideoPlayerBase playerBase, bool bindSysMediaTransportControls) : base(serviceRoot) {
        this.playerBase = playerBase;

        // -1 is the same value `Stop` restores, and `OnMediaOpened` in subclasses passes these
        // indices to the stream controller.
        this.CurrentAudioStreamIndex = -1;
        this.CurrentSubtitleStreamIndex = -1;

        if (bindSysMediaTransportControls) {
            this.smtc = SystemMediaTransportControls.GetForCurrentView();
        }
    }

    public event AsyncEventHandler<JsHostObjectEventArgs>? Pause;

    public event AsyncEventHandler<PlaybackStoppedEventArgs>? Stopped;

    public event AsyncEventHandler<PlaybackStartEventArgs>? Started;

    public event AsyncEventHandler<TimeUpdateEventArgs>? TimeUpdate;

    public event AsyncEventHandler<JsHostObjectEventArgs>? Unpause;

    public int CurrentAudioStreamIndex { get; protected set; }

    public int CurrentSubtitleStreamIndex { get; protected set; }

    public FFmpegMediaSource? FfmpegMss { get; protected set; }

    public MediaPlaybackItem? PlaybackItem { get; protected set; }

    public StartPlaybackOptions? PlaybackOptions { get; protected set; }

    public MediaPlaybackList? MediaPlaybackList { get; protected set; }

    public abstract Task Play(StartPlaybackOptions options);

    /// <summary>
    /// Gets or sets the current time codes.
    /// </summary>
    /// <param name="newTime">The new time codes, in milliseconds, or <c>null</c> if this is only a request the get the current time codes.</param>
    /// <returns>The current time codes, in milliseconds.</returns>
    public long CurrentTime(long? newTime = null) {
        // A new time is applied without checking `CanSeek`, unlike `Seek`. The returned value is
        // read back from the session after the write.
        if (TryGetPlayer(out var player) && player.PlaybackSession is not null) {
            if (newTime is not null) {
                player.PlaybackSession.Position = TimeSpan.FromMilliseconds(newTime.Value);
            }

            return (long)player.PlaybackSession.Position.TotalMilliseconds;

        } else {
            //shortly after playback stops, report the last stop position instead of 0
            if (DateTime.Now - this.lastTimeEvent < TimeSpan.FromSeconds(1)) {
                return (long)this.lastStopPosition.TotalMilliseconds;
            }

            return 0;
        }
    }

    /// <summary>
    /// Returns the current stream duration.
    /// </summary>
    /// <returns>The stream duration.</returns>
    public long Duration() {
        if (TryGetPlayer(out var player) && player.PlaybackSession is not null) {
            // The cast truncates fractional milliseconds: a duration of 1500.7 ms returns 1500.
            return (long)player.PlaybackSession.NaturalDuration.TotalMilliseconds;
        }

        return 0;
    }

    /// <summary>
    /// Returns the buffering status.
    /// </summary>
    /// <returns>buffering status.</returns>
    public List<BufferedRange> GetBufferedRanges() {
        if (TryGetPlayer(out var player) && player.PlaybackSession is not null) {
            // Ranges are reported only while playback options exist and the session is buffering,
            // playing or paused. Otherwise an empty list is returned, never null.
            if (this.PlaybackOptions is not null) {
                if (player.PlaybackSession.PlaybackState
                    is MediaPlaybackState.Buffering
                    or MediaPlaybackState.Playing
                    or MediaPlaybackState.Paused) {

                    // Each platform time range is mapped to a `BufferedRange` with the same start
                    // and end.
                    return player.PlaybackSession.GetBufferedRanges()
                        .Select(e => new BufferedRange(e.Start, e.End)).ToList();
                }
            }
        }

        return new List<BufferedRange>();
    }

    /// <summary>
    /// Returns the seekable ranges.
    /// </summary>
    /// <returns>The seekable ranges.</returns>
    public List<BufferedRange> GetSeekableRanges() {
        // Starts as an empty list, so every path that does not reach the session query returns an
        // empty result.
        var ranges = new List<BufferedRange>();

        if (TryGetPlayer(out var player)) {
            if (this.PlaybackOptions is not null) {
                if (this.PlaybackOptions is not null) {
                    if (player.PlaybackSession.PlaybackState
                        is MediaPlaybackState.Buffering
                        or MediaPlaybackState.Playing
                        or MediaPlaybackState.Paused) {

                        ranges = player.PlaybackSession.GetSeekableRanges()
                            .Select(e => new BufferedRange(e.Start, e.End)).ToList();

                        return ranges;
                    }
                }
            }
        }

        return ranges;
    }

    /// <summary>
    /// Pauses playback.
    /// </summary>
    public void pause() {
        if (TryGetPlayer(out var player)) {
            // A null session or `CanPause` false makes this a no-op.
            if (player.PlaybackSession?.CanPause ?? false) {
                player.Pause();
            }
        }
    }

    /// <summary>
    /// Returns the pause state.
    /// </summary>
    /// <returns>the pause state.</returns>
    public bool Paused() {
        if (TryGetPlayer(out var player) && player.PlaybackSession is not null) {
            return player.PlaybackSession.PlaybackState == MediaPlaybackState.Paused;
        }

        return false;
    }

    /// <summary>
    /// Plays if stopped, pauses if playing.
    /// </summary>
    public void PlayPause() {
        if (TryGetPlayer(out var player) && player.PlaybackSession is not null) {
            // Only the Paused and Playing states toggle; Opening, Buffering and None leave the
            // player unchanged.
            if (player.PlaybackSession.PlaybackState == MediaPlaybackState.Paused) {
                unpause();
            } else if (player.PlaybackSession.PlaybackState == MediaPlaybackState.Playing) {
                pause();
            }
        }
    }

    /// <summary>
    /// Seeks to the location in the stream.
    /// </summary>
    /// <param name="positionMs">Location in the stream, in milliseconds.</param>
    public void Seek(double positionMs) {
        if (TryGetPlayer(out var player)) {
            // Requests are ignored when the session is missing or cannot seek, which also applies
            // to the start-position seek subclasses perform.
            if (player.PlaybackSession?.CanSeek ?? false) {
                player.PlaybackSession.Position = TimeSpan.FromMilliseconds(positionMs);
            }
        }
    }


    /// <summary>
    /// Returns the seekable value.
    /// </summary>
    /// <returns>The seekable value.</returns>
    public bool Seekable() {
        if (TryGetPlayer(out var player)) {
            return player.PlaybackSession?.CanSeek ?? false;
        }

        return false;
    }

    /// <summary>
    /// Seeks the player to a spot relative to the current time.
    /// </summary>
    /// <param name="deltaMs">Offset from the current time, in milliseconds.</param>
    public void SeekRelative(double deltaMs) {
        if (TryGetPlayer(out var player)) {
            if (player.PlaybackSession?.CanSeek ?? false) {
                // The offset is added to the live session position: 60,000 ms plus a delta of
                // 10,000 seeks to 70,000 ms.
                player.PlaybackSession.Position = player.PlaybackSession.Position + TimeSpan.FromMilliseconds(deltaMs);
            }
        }
    }


    public Task Stop(bool destroyPlayer) {
        // Stream indices are reset even when no player is attached.
        this.CurrentAudioStreamIndex = -1;
        this.CurrentSubtitleStreamIndex = -1;

        if (TryGetPlayer(out var player)) {
            // The last synced position is kept so `CurrentTime` can report it right after the
            // source is cleared.
            this.lastStopPosition = this.cachedPosition;

            player.Pause();

            player.Source = null;

            // The FFmpeg source is disposed only after the player source is detached, then dropped
            // so a later stop does not dispose it again.
            if (this.FfmpegMss is not null) {
                this.FfmpegMss.Dispose();
                this.FfmpegMss = null;
            }

            // RaiseStop runs before PlaybackOptions is cleared, so the Stopped event carries the
            // Src and Item that stopped, as MediaEnded does.
            RaiseStop();

            this.MediaPlaybackList?.Items.Clear();

            //if all playback has ended, destroy the player too
            if (destroyPlayer) {
                this.playerBase.Destroy();
            }
        }

        // These resets happen whether or not a player existed, so the controller is left with no
        // current playback after every `Stop`.
        this.PlaybackItem = null;
        this.PlaybackOptions = null;

        this.MediaPlaybackList?.Items.Clear();

        return Task.CompletedTask;
    }

    public void unpause() {
        if (TryGetPlayer(out var player)) {
            // No session state check is made; `Play` is called on any attached player.
            player.Play();
        }
    }


    protected override void OnConnect(MediaPlayer player) {
        // Timing is synced before handlers are attached, seeding the caches from the new player;
        // this may raise a `TimeUpdate`.
        SyncTiming(player);

        player.PlaybackSession.PlaybackStateChanged += PlaybackSession_PlaybackStateChanged;

        // Position and duration changes share one handler because both only trigger `SyncTiming`.
        player.PlaybackSession.PositionChanged += PlaybackSession_TimingChanged;
        player.PlaybackSession.NaturalDurationChanged += PlaybackSession_TimingChanged;

        player.MediaOpened += Player_MediaOpened;
        player.MediaEnded += Player_MediaEnded;
        player.MediaFailed += Player_MediaFailed;
    }

    protected override void OnDisconnect(MediaPlayer player) {
        // A final timing sync runs before detaching so the caches hold the last values.
        if (player.PlaybackSession is not null) {
            SyncTiming(player);

            SyncTiming(player);
        }

        // Session handlers are removed only when a session exists, while the player-level handlers
        // below are always removed.
        if (player.PlaybackSession is not null) {
            player.PlaybackSession.PlaybackStateChanged -= PlaybackSession_PlaybackStateChanged;

            player.PlaybackSession.PositionChanged -= PlaybackSession_TimingChanged;
            player.PlaybackSession.NaturalDurationChanged -= PlaybackSession_TimingChanged;
        }

        player.MediaOpened -= Player_MediaOpened;
        player.MediaEnded -= Player_MediaEnded;
        player.MediaFailed -= Player_MediaFailed;

        if (this.smtc is not null) {
            // The system controls are marked closed when the player is detached.
            this.smtc.PlaybackStatus = MediaPlaybackStatus.Closed;
        }
    }

    protected abstract void OnMediaOpened(MediaPlayer player);


    protected void RaiseStarted(PlaybackStartInfo startInfo) {
        // Resetting the timestamp holds off `TimeUpdate` for one second after a start.
        this.lastTimeEvent = DateTime.Now;

        Started?.Invoke(this, new PlaybackStartEventArgs(startInfo));
    }

    protected void RaiseStop() {
        // The timestamp is set before the event so `CurrentTime` reports `lastStopPosition` for
        // the next second.
        this.lastTimeEvent = DateTime.Now;

        Stopped?.Invoke(this, new PlaybackStoppedEventArgs(new PlaybackStoppedInfo() {
            Src = this.PlaybackOptions?.Url,
            Item = this.PlaybackOptions?.Item
        }));
    }

    private void PlaybackSession_PlaybackStateChanged(MediaPlaybackSession sender, object args) {
        switch (sender.PlaybackState) {
            case MediaPlaybackState.Playing:
                // Every transition into Playing raises `Unpause`, including the first one after
                // opening or buffering.
                Unpause?.Invoke(this, JsHostObjectEventArgs.Empty);
                break;

            case MediaPlaybackState.Paused:
                Pause?.Invoke(this, JsHostObjectEventArgs.Empty);
                break;

            default:
                break;
        }

        if (this.smtc is not null) {
            // The cast maps states by underlying value: None becomes Closed, Opening becomes
            // Changing, and Playing and Paused map to themselves. Buffering would map to Stopped,
            // so it is mapped to Playing explicitly.
            this.smtc.PlaybackStatus = sender.PlaybackState is MediaPlaybackState.Buffering
                ? MediaPlaybackStatus.Playing : (MediaPlaybackStatus)sender.PlaybackState;
        }
    }

    private void PlaybackSession_TimingChanged(MediaPlaybackSession sender, object args) {
        SyncTiming(sender.MediaPlayer);
    }

    private void Player_MediaEnded(MediaPlayer sender, object args) {
        // Same payload and timestamp handling as `RaiseStop`, but playback options and the source
        // are left in place.
        this.lastStopPosition = this.cachedPosition;
        this.lastTimeEvent = DateTime.Now;

        Stopped?.Invoke(this, new PlaybackStoppedEventArgs(new PlaybackStoppedInfo() {
            Src = this.PlaybackOptions?.Url,
            Item = this.PlaybackOptions?.Item
        }));
    }

    private void Player_MediaFailed(MediaPlayer sender, MediaPlayerFailedEventArgs args) {
        // The platform error is converted to the player's error type, along with the message and
        // the extended error text, or null when there is none.
        this.playerBase.ReportError(args.Error.ToPlaybackErrorType(), args.ErrorMessage, args.ExtendedErrorCode?.ToString());
    }

    private void Player_MediaOpened(MediaPlayer sender, object args) {
        // Forwards to the subclass, which applies stream indices and any pending start seek.
        OnMediaOpened(sender);
    }

    private void SyncTiming(MediaPlayer player) {
        // Nothing happens unless duration or position differs from the cache.
        if (player.PlaybackSession.NaturalDuration != this.cachedDuration || player.PlaybackSession.Position != this.cachedPosition) {
            this.cachedDuration = player.PlaybackSession.NaturalDuration;
            this.cachedPosition = player.PlaybackSession.Position;

            // The caches are updated on every change, but the event fires only when more than a
            // second has passed. For example, with the last event at 9.5 s, a change at 10.2 s
            // updates the caches only, and a change at 10.6 s raises `TimeUpdate` with the newest
            // values.
            if (DateTime.Now - this.lastTimeEvent > TimeSpan.FromSeconds(1)) {
                this.lastTimeEvent = DateTime.Now;
                TimeUpdate?.Invoke(this, new TimeUpdateEventArgs(this.cachedPosition.Ticks, this.cachedDuration.Ticks, GetBufferedRanges()));
            }
        }
    }
}
