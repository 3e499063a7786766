using System;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Session;
using MediaBrowser.Controller.Tasks;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Session;

namespace Emby.Api.Session
{
    internal class SessionEventsWebSocketListener : BasePeriodicWebSocketListener<SessionEventInfo, SessionsListenerState>
    {
        private readonly ISessionManager _sessionManager;

        protected override string Name => "SessionEvents";

        public SessionEventsWebSocketListener(ILogger logger, ISessionManager sessionManager)
            : base(logger)
        {
            _sessionManager = sessionManager;
            _sessionManager.SessionStarted += _sessionManager_SessionStarted;
            _sessionManager.SessionEnded += _sessionManager_SessionEnded;
            _sessionManager.RemoteControlDisconnected += _sessionManager_RemoteControlDisconnected;

            _sessionManager.PlaybackStart += _sessionManager_PlaybackStart;
            _sessionManager.PlaybackStopped += _sessionManager_PlaybackStopped;
            _sessionManager.PlaybackProgress += _sessionManager_PlaybackProgress;
        }

        protected override bool SendOnInitialConnection => true;

        private void _sessionManager_PlaybackProgress(object sender, PlaybackProgressEventArgs e)
        {
            SendProgressEvent(e).FireAndForget(Logger);
        }

        private void _sessionManager_PlaybackStopped(object sender, PlaybackStopEventArgs e)
        {
            SendStopEvent(e).FireAndForget(Logger);
        }

        private void _sessionManager_PlaybackStart(object sender, PlaybackProgressEventArgs e)
        {
            SendData(e.Session, "PlaybackStart", true).FireAndForget(Logger);
        }

        private void _sessionManager_SessionEnded(object sender, SessionEventArgs e)
        {
            SendData(e.SessionInfo, "SessionEnded", true, true).FireAndForget(Logger);
        }

        private void _sessionManager_RemoteControlDisconnected(object sender, SessionEventArgs e)
        {
            SendData(e.SessionInfo, "RemoteControlDisconnected", true, true).FireAndForget(Logger);
        }

        private void _sessionManager_SessionStarted(object sender, SessionEventArgs e)
        {
            SendData(e.SessionInfo, "SessionStarted", true).FireAndForget(Logger);
        }

        protected List<Tuple<IWebSocketConnection, CancellationTokenSource, SessionsListenerState>> GetActiveConnectionsToSendTo(
            SessionInfo
                sessionWithEvent, bool force)
        {
            lock (ActiveConnections)
            {
                var list = new List<Tuple<IWebSocketConnection, CancellationTokenSource, SessionsListenerState>>();
                foreach (var connection in ActiveConnections)
                {
                    if (connection.Item1.State == System.Net.WebSockets.WebSocketState.Open &&
                        !connection.Item2.IsCancellationRequested)
                    {
                        var state = connection.Item3;

                        if (sessionWithEvent == null || IsListeningToSession(sessionWithEvent, state))
                        {
                            if (!force)
                            {
                                if ((DateTimeOffset.UtcNow - state.DateLastSendUtc).TotalMilliseconds < state.IntervalMs)
                                {
                                    continue;
                                }
                            }

                            list.Add(connection);
                        }
                    }
                }

                return list;
            }
        }

        private async Task SendStopEvent(PlaybackStopEventArgs e)
        {
            var session = e.Session;

            var messageName = "PlaybackStop";
            var activeConnections = GetActiveConnectionsToSendTo(session, true);
            var dataToSend = GetSessionEventInfo(session, messageName);
            dataToSend.NextMediaType = e.NextMediaType;

            foreach (var connection in activeConnections)
            {
                await SendData(connection, dataToSend).ConfigureAwait(false);
            }
        }

        private async Task SendProgressEvent(PlaybackProgressEventArgs e)
        {
            var session = e.Session;

            SessionEventInfo dataToSend = GetSessionEventInfo(session, e.EventName.ToString());

            PlayerStateInfo state = e.PlaySession?.PlayState;

            if (e.EventName != ProgressEvent.TimeUpdate)
            {
                if (e.EventName != ProgressEvent.SubtitleStreamChange)
                {
                    dataToSend.SessionInfo = null;
                }

                dataToSend.PositionTicks = e.PlaybackPositionTicks;
            }

            if (e.EventName == ProgressEvent.Pause || e.EventName == ProgressEvent.Unpause)
            {
                dataToSend.IsPaused = e.IsPaused;
            }
            else if (e.EventName == ProgressEvent.VolumeChange)
            {
                dataToSend.VolumeLevel = state?.VolumeLevel;
                dataToSend.IsMuted = state?.IsMuted;
            }
            else if (e.EventName == ProgressEvent.RepeatModeChange)
            {
                dataToSend.RepeatMode = state?.RepeatMode;
            }
            else if (e.EventName == ProgressEvent.SleepTimerModeChange)
            {
                dataToSend.SleepTimerMode = state?.SleepTimerMode;
                dataToSend.SleepTimerEndTime = state?.SleepTimerEndTime;
            }
            else if (e.EventName == ProgressEvent.ShuffleChange)
            {
                dataToSend.Shuffle = state?.Shuffle;
            }
            else if (e.EventName == ProgressEvent.SubtitleOffsetChange)
            {
                dataToSend.SubtitleOffset = state?.SubtitleOffset;
            }
            else if (e.EventName == ProgressEvent.PlaybackRateChange)
            {
                dataToSend.PlaybackRate = state?.PlaybackRate;
            }
            else if (e.EventName == ProgressEvent.SubtitleStreamChange)
            {
                dataToSend.SubtitleStreamIndex = state?.SubtitleStreamIndex;
            }
            else if (e.EventName == ProgressEvent.AudioStreamChange)
            {
                dataToSend.AudioStreamIndex = state?.AudioStreamIndex;
            }
            else if (e.EventName == ProgressEvent.PlaylistItemMove)
            {
                dataToSend.PlaylistItemIds = e.PlaylistItemIds;
                dataToSend.PlaylistLength = session.PlaylistLength;
                dataToSend.PlaylistIndex = session.PlaylistIndex;
                dataToSend.PlaylistItemId = session.PlaylistItemId;
            }
            else if (e.EventName == ProgressEvent.PlaylistItemRemove)
            {
                dataToSend.PlaylistLength = session.PlaylistLength;
                dataToSend.PlaylistIndex = session.PlaylistIndex;
                dataToSend.PlaylistItemId = session.PlaylistItemId;
            }
            else if (e.EventName == ProgressEvent.PlaylistItemAdd)
            {
                dataToSend.PlaylistLength = session.PlaylistLength;
                dataToSend.PlaylistIndex = session.PlaylistIndex;
                dataToSend.PlaylistItemId = session.PlaylistItemId;
            }

            var connections = GetActiveConnectionsToSendTo(session, true);
            foreach (var connection in connections)
            {
                await SendData(connection, dataToSend).ConfigureAwait(false);
            }
        }

        private async Task SendData(SessionInfo sessionWithEvent, string eventName, bool force, bool isSessionEnded = false)
        {
            var activeConnections = GetActiveConnectionsToSendTo(sessionWithEvent, force);

            SessionEventInfo dataToSend = GetSessionEventInfo(sessionWithEvent, eventName);

            if (isSessionEnded)
            {
                dataToSend.SessionInfo = null;
            }

            foreach (var connection in activeConnections)
            {
                await SendData(connection, dataToSend).ConfigureAwait(false);
            }
        }

        private SessionEventInfo GetSessionEventInfo(SessionInfo session, string eventName)
        {
            if (session == null)
            {
                return null;
            }

            return new SessionEventInfo
            {
                EventName = eventName,
                SessionInfo = session
            };
        }

        protected override Task<SessionEventInfo> GetDataToSend(IWebSocketConnection connection,
            SessionsListenerState state, CancellationToken cancellationToken)
        {
            return
                Task.FromResult(
                    GetSessionEventInfo(
                        FilterSessions(_sessionManager.Sessions.ToArray(), state),
                        null));
        }

        private SessionInfo FilterSessions(SessionInfo[] sessions, SessionsListenerState state)
        {
            return sessions.FirstOrDefault(i => IsListeningToSession(i, state));
        }

        private bool IsListeningToSession(SessionInfo sessionWithEvent, SessionsListenerState state)
        {
            if (!string.Equals(state.SessionId, sessionWithEvent.Id, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }

        protected override void ParseMessageParams(string[] values, SessionsListenerState state)
        {
            base.ParseMessageParams(values, state);

            if (values.Length > 0)
            {
                state.SessionId = values[0];
            }
        }

        protected override void Dispose(bool dispose)
        {
            _sessionManager.SessionStarted -= _sessionManager_SessionStarted;
            _sessionManager.SessionEnded -= _sessionManager_SessionEnded;

            _sessionManager.PlaybackStart -= _sessionManager_PlaybackStart;
            _sessionManager.PlaybackStopped -= _sessionManager_PlaybackStopped;
            _sessionManager.PlaybackProgress -= _sessionManager_PlaybackProgress;

            _sessionManager.RemoteControlDisconnected -= _sessionManager_RemoteControlDisconnected;

            base.Dispose(dispose);
        }
    }

    public sealed class SessionEventInfo
    {
        /// <summary>
        /// Gets or sets the name of the event.
        /// </summary>
        /// <value>The name of the event.</value>
        public string EventName { get; set; }

        /// <summary>
        /// Gets or sets the playlist item identifier.
        /// </summary>
        /// <value>The playlist item identifier.</value>
        public string PlaylistItemId { get; set; }

        /// <summary>
        /// Gets or sets the position ticks.
        /// </summary>
        /// <value>The position ticks.</value>
        public long? PositionTicks { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is paused.
        /// </summary>
        /// <value><c>true</c> if this instance is paused; otherwise, <c>false</c>.</value>
        public bool? IsPaused { get; set; }

        /// <summary>
        /// Gets or sets the session information.
        /// </summary>
        /// <value>The session information.</value>
        public SessionInfo SessionInfo { get; set; }
        /// <summary>
        /// Gets or sets the index of the current audio stream.
        /// </summary>
        /// <value>The index of the audio stream.</value>
        public int? AudioStreamIndex { get; set; }
        /// <summary>
        /// Gets or sets the index of the current subtitle stream.
        /// </summary>
        /// <value>The index of the subtitle stream.</value>
        public int? SubtitleStreamIndex { get; set; }

        /// <summary>
        /// Gets or sets the volume level.
        /// </summary>
        /// <value>The volume level.</value>
        public int? VolumeLevel { get; set; }

        /// <summary>
        /// Gets or sets the subtitle offset.
        /// </summary>
        /// <value>The subtitle offset.</value>
        public int? SubtitleOffset { get; set; }

        /// <summary>
        /// Gets or sets the length of the playlist.
        /// </summary>
        /// <value>The length of the playlist.</value>
        public int? PlaylistLength { get; set; }

        /// <summary>
        /// Gets or sets the index of the playlist.
        /// </summary>
        /// <value>The index of the playlist.</value>
        public int? PlaylistIndex { get; set; }

        /// <summary>
        /// Gets or sets the playback rate.
        /// </summary>
        /// <value>The playback rate.</value>
        public double? PlaybackRate { get; set; }

        /// <summary>
        /// Gets or sets the repeat mode.
        /// </summary>
        /// <value>The repeat mode.</value>
        public RepeatMode? RepeatMode { get; set; }

        /// <summary>
        /// Gets or sets the sleep timer mode.
        /// </summary>
        /// <value>The sleep timer mode.</value>
        public SleepTimerMode? SleepTimerMode { get; set; }

        /// <summary>
        /// Gets or sets the sleep timer end time.
        /// </summary>
        /// <value>The sleep timer end time.</value>
        public DateTimeOffset? SleepTimerEndTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether shuffle is enabled.
        /// </summary>
        /// <value><c>true</c> if shuffle is enabled; otherwise, <c>false</c>.</value>
        public bool? Shuffle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is muted.
        /// </summary>
        /// <value><c>true</c> if this instance is muted; otherwise, <c>false</c>.</value>
        public bool? IsMuted { get; set; }

        /// <summary>
        /// Gets or sets the next media type.
        /// </summary>
        /// <value>The next media type.</value>
        public string NextMediaType { get; set; }

        /// <summary>
        /// Gets or sets the playlist item ids.
        /// </summary>
        /// <value>The playlist item ids.</value>
        public string[] PlaylistItemIds { get; set; }
    }

    public sealed class SessionsListenerState : WebSocketListenerState
    {
        public int ActiveWithinSeconds { get; set; }
        public bool IsPlaying { get; set; }
        public bool IncludeAllSessionsIfAdmin { get; set; } = true;
        public string SessionId { get; set; }
    }
}
