// Stand-in for the server core: marker of a request class and its response type.
namespace MediaBrowser.Model.Services
{
    public interface IReturn<T> : IReturn
    {
    }
}
