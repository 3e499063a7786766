// Stand-in for the server core: marker of a request class that has no response body.
namespace MediaBrowser.Model.Services
{
    public interface IReturnVoid : IReturn
    {
    }
}
