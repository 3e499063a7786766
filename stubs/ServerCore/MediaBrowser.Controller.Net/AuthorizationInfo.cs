// Stand-in for the server core: who signed a request in.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Net
{
    public class AuthorizationInfo
    {
        public User User { get; set; }

        public string Token { get; set; }

        public string Client { get; set; }

        public string Device { get; set; }

        public string DeviceId { get; set; }

        public string Version { get; set; }
    }
}
