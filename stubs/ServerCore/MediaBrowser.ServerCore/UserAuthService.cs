// Stand-in for the server core: the sign-in route. A client signs in by user name and password and is answered the
// user, its access token (for the X-Api-Key header) and its session; a wrong password or an unknown user gets 401.
using System.Net;
using MediaBrowser.Controller.Authentication;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/Users/AuthenticateByName", "POST")]
    public class AuthenticateUserByName
    {
        public string Username { get; set; }

        public string Pw { get; set; }
    }

    public class UserAuthService : IService, IRequiresRequest
    {
        private readonly SessionManager _sessionManager;
        private readonly IAuthorizationContext _authorizationContext;

        public UserAuthService(ISessionManager sessionManager, IAuthorizationContext authorizationContext)
        {
            _sessionManager = (SessionManager)sessionManager;
            _authorizationContext = authorizationContext;
        }

        public IRequest Request { get; set; }

        public object Post(AuthenticateUserByName request)
        {
            var client = _authorizationContext.GetAuthorizationInfo(Request);
            return _sessionManager.AuthenticateNewSession(new AuthenticationRequest
            {
                Username = request.Username,
                RemoteAddress = IPAddress.TryParse(Request.RemoteIp, out var address) ? address : null,
                App = client.Client,
                AppVersion = client.Version,
                DeviceId = client.DeviceId,
                DeviceName = client.Device
            }, request.Pw);
        }
    }
}
