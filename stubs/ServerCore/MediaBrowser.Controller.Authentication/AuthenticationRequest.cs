// Stand-in for the server core: a sign-in attempt.
using System.Net;

namespace MediaBrowser.Controller.Authentication
{
    public class AuthenticationRequest
    {
        public string Username { get; set; }
        public IPAddress RemoteAddress { get; set; }
        public string App { get; set; }
        public string AppVersion { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
    }
}
