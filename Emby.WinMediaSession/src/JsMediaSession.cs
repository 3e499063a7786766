/*
 * Connects the host to a JavaScript player module reached through ICurrentPlayer. It registers
 * named module events and turns them into .NET events such as StateChanged and TimeUpdate. It also
 * sends transport commands (pause, seek, stop, next, previous) back to that player. OnAppReady
 * resolves the player, and the command methods use it without a null check, so they depend on
 * OnAppReady having succeeded. The last PlayStateInfo received from an event is kept in playState,
 * which PlayState, CurrentItem and CurrentMediaSource read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Client.JsModules.Modules.Playback;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS;
using Emby.Client.Model.Interop.JS.Events;
using Emby.Client.Model.Players.Features;
using Emby.Client.Model.Players.Features.TransportControl;
using Emby.Client.Model.Services;
using Emby.WinMediaSession.Common;
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Model;

namespace Emby.WinMediaSession
{
    public partial class JsMediaSession : JsHostObjectBase, IMediaSessionSource
    {
        /// <summary>
        /// Null until OnAppReady resolves it; cleared and replaced whenever OnAppReady runs again.
        /// </summary>
        private ICurrentPlayer currentPlayer;

        /// <summary>
        /// Replaced on every playbackstart, pause, unpause, statechange and playbackstop event,
        /// even when the new argument is null.
        /// </summary>
        private PlayStateInfo playState;

        public JsMediaSession(IServiceRoot serviceRoot)
            : base(serviceRoot)
        {
        }

        public override string ObjectName => "WinMediaSession";

        public event AsyncEventHandler<JsHostObjectEventArgs> Pause;

        public event AsyncEventHandler<PlaybackStoppedEventArgs> Stopped;

        public event AsyncEventHandler<PlaybackStartEventArgs> Started;

        public event AsyncEventHandler<TimeUpdateEventArgs> TimeUpdate;

        public event AsyncEventHandler<JsHostObjectEventArgs> Unpause;

        /// <summary>
        /// Raised with the new state, or with a null state when playback stops and the next media
        /// type is not Audio.
        /// </summary>
        public event EventHandler<PlayStateEventArgs> StateChanged;


        /// <summary>
        /// Returns a new empty list on every call, and the timeupdate handler passes it on as the
        /// buffered ranges.
        /// </summary>
        public List<BufferedRange> GetBufferedRanges()
        {
            return new List<BufferedRange>();
        }

        public List<BufferedRange> GetSeekableRanges()
        {
            return new List<BufferedRange>();
        }


        /// <summary>
        /// A player from an earlier call is fully detached first (events unregistered, handler
        /// removed, disposed), so calling this again does not register the events twice. After a
        /// fixed 5000 ms wait it resolves a new player. The handler is attached before the seven
        /// event names are registered, so events raised right after registration reach it.
        /// Exceptions are logged and not rethrown, which can leave currentPlayer null.
        /// </summary>
        public async Task OnAppReady()
        {
            try
            {
                if (currentPlayer != null)
                {
                    currentPlayer.UnregisterModuleEvent("init");
                    currentPlayer.UnregisterModuleEvent("playbackstart");
                    currentPlayer.UnregisterModuleEvent("playbackstop");
                    currentPlayer.UnregisterModuleEvent("pause");
                    currentPlayer.UnregisterModuleEvent("unpause");
                    currentPlayer.UnregisterModuleEvent("statechange");
                    currentPlayer.UnregisterModuleEvent("timeupdate");
                    currentPlayer.ModuleEvent -= CurrentPlayer_OnModuleEvent;
                    currentPlayer.Dispose();
                    currentPlayer = null;
                }
                await Task.Delay(5000).ConfigureAwait(true);
                currentPlayer = await Require<ICurrentPlayer>().ConfigureAwait(true);
                currentPlayer.ModuleEvent += CurrentPlayer_OnModuleEvent;
                currentPlayer.RegisterModuleEvent("init");
                currentPlayer.RegisterModuleEvent("playbackstart");
                currentPlayer.RegisterModuleEvent("playbackstop");
                currentPlayer.RegisterModuleEvent("pause");
                currentPlayer.RegisterModuleEvent("unpause");
                currentPlayer.RegisterModuleEvent("statechange");
                currentPlayer.RegisterModuleEvent("timeupdate");
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
        public void pause()
        {
            currentPlayer.Pause<string>().FireAndForget(GetLogger());
        }

        public void Seek(double positionMs)
        {
            // The position is converted from milliseconds to ticks, where one tick is 100 ns: 1500
            // ms becomes 15,000,000 ticks.
            currentPlayer.Seek<string>(TimeSpan.FromMilliseconds(positionMs).Ticks).FireAndForget(GetLogger());
        }

        public Task Stop(bool destroyPlayer)
        {
            return currentPlayer.Stop<string>();
        }

        public void unpause()
        {
            this.currentPlayer.Unpause<string>().FireAndForget(GetLogger());
        }

        public PlayStateInfo PlayState()
        {
            return playState;
        }

        public BaseItemDto CurrentItem()
        {
            return playState?.NowPlayingItem;
        }

        public MediaSourceInfo CurrentMediaSource()
        {
            // Null when there is no state, no item or no sources, and also when the source list is
            // empty.
            return playState?.NowPlayingItem?.MediaSources?.FirstOrDefault();
        }

        public void PreviousTrack()
        {
            currentPlayer.PreviousTrack<string>().FireAndForget(GetLogger());
        }

        public void NextTrack()
        {
            currentPlayer.NextTrack<string>().FireAndForget(GetLogger());
        }

        public Task<string> GetImageUrl(string serverId, string itemId, ImageOptions options)
        {
            return currentPlayer.GetImageUrl<string>(serverId, itemId, options);
        }

        private void CurrentPlayer_OnModuleEvent(object sender, JsModuleEventArgs e)
        {
            switch (e.EventName)
            {
                case "timeupdate":
                {
                    // The two longs are passed in order to TimeUpdateEventArgs, and
                    // MediaSessionWin reads them as PositionTicks and DurationTicks.
                    var data = e.GetArguments<long, long>();
                    TimeUpdate?.Invoke(this, new TimeUpdateEventArgs(data.Item1, data.Item2, GetBufferedRanges()));
                    break;
                }
                // These four events each carry a complete PlayStateInfo, which is stored and
                // forwarded unchanged.
                case "playbackstart":
                case "pause":
                case "unpause":
                case "statechange":
                    playState = e.GetArgument<PlayStateInfo>();
                    StateChanged?.Invoke(this, new PlayStateEventArgs(playState));
                    break;
                case "playbackstop":
                    // The state is still stored on stop. Listeners get it only when audio plays
                    // next. Otherwise they get null, which MediaSessionWin turns into cleared
                    // metadata, disabled controls and a Closed status.
                    playState = e.GetArgument<PlayStateInfo>();
                    if (playState?.NextMediaType == "Audio")
                    {
                        StateChanged?.Invoke(this, new PlayStateEventArgs(playState));
                    }
                    else
                    {
                        StateChanged?.Invoke(this, new PlayStateEventArgs(null));
                    }
                    break;
            }
        }
    }
}
