// Stand-in for the server core: a sign-in that succeeded.
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Dto;

namespace MediaBrowser.Controller.Authentication
{
    public class AuthenticationResult
    {
        public UserDto User { get; set; }
        public SessionInfo SessionInfo { get; set; }
        public string AccessToken { get; set; }
    }
}
