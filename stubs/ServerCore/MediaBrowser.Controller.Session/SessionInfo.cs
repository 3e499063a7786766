// Stand-in for the server core: a client session.
namespace MediaBrowser.Controller.Session
{
    public class SessionInfo
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Client { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
        public string RemoteEndPoint { get; set; }
        public MediaBrowser.Model.Session.TranscodingInfo TranscodingInfo { get; set; }
        public int? PlaylistLength { get; set; }
        public int? PlaylistIndex { get; set; }
        public string PlaylistItemId { get; set; }
    }
}
