// Stand-in for the server core: the sign-in of a request.
using MediaBrowser.Model.Services;

namespace MediaBrowser.Controller.Net
{
    public interface IAuthorizationContext
    {
        AuthorizationInfo GetAuthorizationInfo(IRequest requestContext);
    }
}
