// Stand-in for the server core: the client sessions and their playback events.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Authentication;
using MediaBrowser.Model.Events;

namespace MediaBrowser.Controller.Session
{
    public interface ISessionManager
    {
        event EventHandler<SessionEventArgs> SessionStarted;
        event EventHandler<SessionEventArgs> SessionEnded;
        event EventHandler<SessionEventArgs> RemoteControlDisconnected;
        event EventHandler<PlaybackProgressEventArgs> PlaybackStart;
        event EventHandler<PlaybackProgressEventArgs> PlaybackProgress;
        event EventHandler<PlaybackStopEventArgs> PlaybackStopped;
        event EventHandler<GenericEventArgs<AuthenticationRequest>> AuthenticationFailed;
        event EventHandler<GenericEventArgs<AuthenticationResult>> AuthenticationSucceeded;

        IEnumerable<SessionInfo> Sessions { get; }

        /// <summary>Sends a named message with its data to the sessions of administrators.</summary>
        Task SendMessageToAdminSessions<T>(string name, T data, CancellationToken cancellationToken);

        /// <summary>Sets what the transcoding of the device's sessions is doing now.</summary>
        void ReportTranscodingInfo(string deviceId, string playSessionId, MediaBrowser.Model.Session.TranscodingInfo info);
    }
}
