// Stand-in for the server core: the playback reports and the sign-out of a signed-in client's session (the session of
// its client and device, see UserManager). Each report raises its event on the session manager with the session, the
// item and the user, and saves the user's data of the item: the position and the date played; a playback stopped at
// the end of the item (its run time) marks it played and leaves no position to resume from.
using System;
using System.Linq;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.Session;

namespace MediaBrowser.ServerCore
{
    public class PlaybackReport
    {
        public string ItemId { get; set; }

        public long? PositionTicks { get; set; }

        public bool IsPaused { get; set; }
    }

    [Route("/Sessions/Playing", "POST")]
    public class ReportPlaybackStart : PlaybackReport
    {
    }

    [Route("/Sessions/Playing/Progress", "POST")]
    public class ReportPlaybackProgress : PlaybackReport
    {
        /// <summary>What changed; with none, a pause when the player is paused, else a time update.</summary>
        public ProgressEvent? EventName { get; set; }
    }

    [Route("/Sessions/Playing/Stopped", "POST")]
    public class ReportPlaybackStopped : PlaybackReport
    {
    }

    [Route("/Sessions/Logout", "POST")]
    public class ReportSessionEnded
    {
    }

    [Authenticated]
    public class SessionsService : IService, IRequiresRequest
    {
        private readonly SessionManager _sessionManager;
        private readonly UserDataManager _userDataManager;
        private readonly ILibraryManager _libraryManager;
        private readonly IAuthorizationContext _authorizationContext;

        public SessionsService(ISessionManager sessionManager, IUserDataManager userDataManager, ILibraryManager libraryManager, IAuthorizationContext authorizationContext)
        {
            _sessionManager = (SessionManager)sessionManager;
            _userDataManager = (UserDataManager)userDataManager;
            _libraryManager = libraryManager;
            _authorizationContext = authorizationContext;
        }

        public IRequest Request { get; set; }

        public void Post(ReportPlaybackStart request)
        {
            var (session, user, item) = GetPlayback(request);
            _sessionManager.OnPlaybackStart(session, item, request.PositionTicks);
            SavePosition(user, item, request.PositionTicks, UserDataSaveReason.PlaybackStart);
        }

        public void Post(ReportPlaybackProgress request)
        {
            var (session, user, item) = GetPlayback(request);
            _sessionManager.OnPlaybackProgress(session, item, request.PositionTicks, request.EventName ?? (request.IsPaused ? ProgressEvent.Pause : ProgressEvent.TimeUpdate));
            SavePosition(user, item, request.PositionTicks, UserDataSaveReason.PlaybackProgress);
        }

        public void Post(ReportPlaybackStopped request)
        {
            var (session, user, item) = GetPlayback(request);
            var playedToCompletion = item.RunTimeTicks.HasValue && request.PositionTicks >= item.RunTimeTicks;
            _sessionManager.OnPlaybackStopped(session, item, request.PositionTicks, playedToCompletion);
            _userDataManager.SaveUserData(user, item, data =>
            {
                data.Played |= playedToCompletion;
                data.PlaybackPositionTicks = playedToCompletion ? 0 : request.PositionTicks ?? 0;
                data.LastPlayedDate = DateTimeOffset.UtcNow;
            }, UserDataSaveReason.PlaybackFinished);
        }

        public void Post(ReportSessionEnded request)
        {
            var client = _authorizationContext.GetAuthorizationInfo(Request);
            var session = _sessionManager.Sessions.FirstOrDefault(s => s.DeviceId == client.DeviceId && s.Client == client.Client);
            if (session != null)
            {
                _sessionManager.ReportSessionEnded(session.Id);
            }
        }

        /// <summary>The client's session (opened by this activity when it has none), its user and the reported item.</summary>
        private (SessionInfo Session, User User, BaseItem Item) GetPlayback(PlaybackReport request)
        {
            var client = _authorizationContext.GetAuthorizationInfo(Request);
            var item = _libraryManager.GetItemById(request.ItemId) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.ItemId);
            var session = _sessionManager.LogSessionActivity(client.Client, client.DeviceId, client.Device, Request.RemoteIp, client.User);
            return (session, client.User, item);
        }

        private void SavePosition(User user, BaseItem item, long? positionTicks, UserDataSaveReason reason)
        {
            _userDataManager.SaveUserData(user, item, data =>
            {
                data.PlaybackPositionTicks = positionTicks ?? 0;
                data.LastPlayedDate = DateTimeOffset.UtcNow;
            }, reason);
        }
    }
}
