// Stand-in for the server core: marker of an API service class, whose verb methods the HTTP server calls.
namespace MediaBrowser.Model.Services
{
    public interface IService
    {
    }
}
