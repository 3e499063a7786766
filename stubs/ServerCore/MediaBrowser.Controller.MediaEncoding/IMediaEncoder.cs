// Stand-in for the server core: the media encoder.
namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IMediaEncoder
    {
    }
}
