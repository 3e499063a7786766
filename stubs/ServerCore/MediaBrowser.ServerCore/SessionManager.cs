// Stand-in for the server core: the session manager. Sessions are kept in memory: a client's activity opens or
// refreshes its session (by device and client), and the core's playback reports raise the playback events with the
// session's user and item. Sessions here hold no remote-control connection, so messages to sessions reach no one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Authentication;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Session;

namespace MediaBrowser.ServerCore
{
    public partial class SessionManager : ISessionManager
    {
        private readonly IUserManager _userManager;
        private readonly List<SessionInfo> _sessions = new List<SessionInfo>();

        public SessionManager(IUserManager userManager)
        {
            _userManager = userManager;
        }

        public event EventHandler<SessionEventArgs> SessionStarted;
        public event EventHandler<SessionEventArgs> SessionEnded;
        public event EventHandler<SessionEventArgs> RemoteControlDisconnected;
        public event EventHandler<PlaybackProgressEventArgs> PlaybackStart;
        public event EventHandler<PlaybackProgressEventArgs> PlaybackProgress;
        public event EventHandler<PlaybackStopEventArgs> PlaybackStopped;
        public event EventHandler<GenericEventArgs<AuthenticationRequest>> AuthenticationFailed;
        public event EventHandler<GenericEventArgs<AuthenticationResult>> AuthenticationSucceeded;

        public IEnumerable<SessionInfo> Sessions
        {
            get
            {
                lock (_sessions)
                {
                    return _sessions.ToList();
                }
            }
        }

        /// <summary>The session of the client on the device, opened on its first activity; marks the user active.</summary>
        public SessionInfo LogSessionActivity(string client, string deviceId, string deviceName, string remoteEndPoint, User user)
        {
            SessionInfo session;
            var started = false;
            lock (_sessions)
            {
                session = _sessions.FirstOrDefault(s => s.DeviceId == deviceId && s.Client == client);
                if (session == null)
                {
                    session = new SessionInfo { Id = Guid.NewGuid().ToString("N"), Client = client, DeviceId = deviceId };
                    _sessions.Add(session);
                    started = true;
                }

                session.DeviceName = deviceName;
                session.RemoteEndPoint = remoteEndPoint;
                session.UserId = user?.Id.ToString("N");
                session.UserName = user?.Name;
            }

            if (user != null)
            {
                user.LastActivityDate = DateTimeOffset.UtcNow;
            }

            if (started)
            {
                SessionStarted?.Invoke(this, new SessionEventArgs { SessionInfo = session });
            }

            return session;
        }

        public void ReportSessionEnded(string sessionId)
        {
            SessionInfo session;
            lock (_sessions)
            {
                session = _sessions.FirstOrDefault(s => s.Id == sessionId);
                if (session == null)
                {
                    return;
                }

                _sessions.Remove(session);
            }

            SessionEnded?.Invoke(this, new SessionEventArgs { SessionInfo = session });
        }

        public void OnPlaybackStart(SessionInfo session, BaseItem item, long? positionTicks)
        {
            PlaybackStart?.Invoke(this, Fill(new PlaybackProgressEventArgs(), session, item, positionTicks));
        }

        public void OnPlaybackProgress(SessionInfo session, BaseItem item, long? positionTicks, ProgressEvent eventName)
        {
            var args = Fill(new PlaybackProgressEventArgs(), session, item, positionTicks);
            args.EventName = eventName;
            args.IsPaused = eventName == ProgressEvent.Pause;
            PlaybackProgress?.Invoke(this, args);
        }

        public void OnPlaybackStopped(SessionInfo session, BaseItem item, long? positionTicks, bool playedToCompletion)
        {
            var args = Fill(new PlaybackStopEventArgs(), session, item, positionTicks);
            args.PlayedToCompletion = playedToCompletion;
            PlaybackStopped?.Invoke(this, args);
        }

        public Task SendMessageToAdminSessions<T>(string name, T data, CancellationToken cancellationToken) => Task.CompletedTask;

        public void ReportTranscodingInfo(string deviceId, string playSessionId, MediaBrowser.Model.Session.TranscodingInfo info)
        {
            foreach (var session in Sessions.Where(s => string.Equals(s.DeviceId, deviceId, StringComparison.OrdinalIgnoreCase)))
            {
                session.TranscodingInfo = info;
            }
        }

        private T Fill<T>(T args, SessionInfo session, BaseItem item, long? positionTicks) where T : PlaybackProgressEventArgs
        {
            args.Session = session;
            args.Item = item;
            args.PlaybackPositionTicks = positionTicks;
            args.DeviceName = session.DeviceName;
            var user = string.IsNullOrEmpty(session.UserId) ? null : _userManager.GetUserById(session.UserId);
            if (user != null)
            {
                args.Users.Add(user);
            }

            return args;
        }
    }
}
