// Stand-in for the server core: the sign-in of a client by user name and password. A success opens the client's
// session and raises AuthenticationSucceeded; a wrong password or an unknown user raises AuthenticationFailed.
using System.Net;
using System.Security.Authentication;
using MediaBrowser.Controller.Authentication;
using MediaBrowser.Model.Events;

namespace MediaBrowser.ServerCore
{
    public partial class SessionManager
    {
        /// <summary>Signs the client in as the user of the request's name; throws <see cref="AuthenticationException"/> when it fails.</summary>
        public AuthenticationResult AuthenticateNewSession(AuthenticationRequest request, string password)
        {
            var userManager = (UserManager)_userManager;
            var user = userManager.Authenticate(request.Username, password, out var accessToken);
            if (user == null)
            {
                AuthenticationFailed?.Invoke(this, new GenericEventArgs<AuthenticationRequest>(request));
                throw new AuthenticationException("Invalid user name or password.");
            }

            var session = LogSessionActivity(request.App, request.DeviceId, request.DeviceName, request.RemoteAddress?.ToString(), user);
            var result = new AuthenticationResult { User = userManager.GetUserDto(user), SessionInfo = session, AccessToken = accessToken };
            AuthenticationSucceeded?.Invoke(this, new GenericEventArgs<AuthenticationResult>(result));
            return result;
        }
    }
}
