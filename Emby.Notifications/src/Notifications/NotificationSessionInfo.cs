/*
 * Copies a session's id, client, device id, device name and remote endpoint into plain string
 * properties.
 */
using MediaBrowser.Controller.Session;

namespace Emby.Notifications
{
    /// <summary>The session of a notification, as notifiers send it.</summary>
    public class NotificationSessionInfo
    {
        /// <summary>
        /// Unlike NotificationPlaybackInfo, this constructor has no null check, so a null session
        /// throws NullReferenceException.
        /// </summary>
        public NotificationSessionInfo(SessionInfo session)
        {
            Id = session.Id;
            Client = session.Client;
            DeviceId = session.DeviceId;
            DeviceName = session.DeviceName;
            RemoteEndPoint = session.RemoteEndPoint;
        }

        public string Id { get; set; }

        public string Client { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string RemoteEndPoint { get; set; }
    }
}
