// Stand-in for the server core: marker of a request class that has a response.
namespace MediaBrowser.Model.Services
{
    public interface IReturn
    {
    }
}
