/*
 * Exposes the playback rate of the connected Windows MediaPlayer to the client and reports rate
 * changes. Reads and writes go straight to the player's PlaybackSession, and a cached rate answers
 * reads while no player or session is available. On connect, on disconnect and whenever the
 * session raises PlaybackRateChanged, SyncPlaybackRate copies the session rate into the cache. It
 * raises PlaybackRateChange only when that rate differs from the cached value, so each real change
 * produces one event.
 */
using Emby.Client.Model.Common;
using Emby.Client.Model.Players.Features.PlaybackRateControl;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Features.Common;
using System;
using Windows.Media.Playback;

namespace Emby.WinInteropPlayer.Features.PlaybackRateControl
{
    public class WinPlaybackRateController :
        WinPlayerFeatureBase,
        IPlaybackRateController
    {
        public WinPlaybackRateController(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        /// <summary>
        /// Starts at normal speed (1), so reads before any player connects return 1. Only
        /// SyncPlaybackRate updates it.
        /// </summary>
        private double cachedPlaybackRate = 1;

        public event AsyncEventHandler<PlaybackRateChangeEventArgs>? PlaybackRateChange;

        public double GetPlaybackRate()
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if (mediaPlayer.PlaybackSession != null)
                {
                    return mediaPlayer.PlaybackSession.PlaybackRate;
                }
            }
            return cachedPlaybackRate;
        }

        public void SetPlaybackRate(double playbackRate)
        {
            if (TryGetPlayer(out var mediaPlayer))
            {
                if(mediaPlayer.PlaybackSession != null)
                {
                    // The cache is left alone here and catches up through the PlaybackRateChanged
                    // handler.
                    mediaPlayer.PlaybackSession.PlaybackRate = playbackRate;
                }
            }
        }

        protected override void OnConnect(MediaPlayer player)
        {
            this.SyncPlaybackRate(player);
            player.PlaybackSession.PlaybackRateChanged += this.PlaybackSession_PlaybackRateChanged;
        }

        protected override void OnDisconnect(MediaPlayer player)
        {
            // Syncing before unsubscribing keeps the last rate in the cache, so GetPlaybackRate
            // can still return it once the player is gone.
            this.SyncPlaybackRate(player);
            if(player.PlaybackSession != null)
            {
                player.PlaybackSession.PlaybackRateChanged -= this.PlaybackSession_PlaybackRateChanged;
            }
        }

        private void PlaybackSession_PlaybackRateChanged(MediaPlaybackSession sender, object args)
        {
            this.SyncPlaybackRate(sender.MediaPlayer);
        }

        private void SyncPlaybackRate(MediaPlayer player)
        {
            if (player.PlaybackSession != null)
            {
                // A tolerance of 0.001 absorbs floating-point noise. For example, a cached 1.0
                // against a session rate of 1.0004 raises nothing, while 1.5 replaces the cache
                // and raises one event.
                if (Math.Abs(player.PlaybackSession.PlaybackRate - this.cachedPlaybackRate) > 0.001)
                {
                    this.cachedPlaybackRate = player.PlaybackSession.PlaybackRate;
                    this.PlaybackRateChange?.Invoke(this, new PlaybackRateChangeEventArgs(this.cachedPlaybackRate));
                }
            }
        }
    }
}
